using System.Windows.Forms;

namespace Bluetooth_GUI {
    //used For the bt_board_brd_byte_0 bit mapped byte
    public enum BOARD_OPTIONS {
        BT_NU1_BIT =                    0x8000,     //bit 15
        BT_FOUNDATION_FIELD_BIT =       0x4000,     //bit 14
        BT_CS1_BIT =                    0x2000,     //bit 13
        BT_CS2_BIT =                    0x1000,     //bit 12
        BT_CS3_BIT =                    0x0800,     //bit 11
        BT_CS4_BIT =                    0x0400,     //bit 10
        BT_CS_RJV_BIT =                 0x0200,     //bit 9
        BT_CONTACT_BIT =                0x0100,     //bit 8
        BT_115_230_VAC_BIT =            0x0080,     //bit 7
        BT_NU2_BIT =                   	0x0040,     //bit 6
        BT_NU3_BIT =                    0x0020,     //bit 5
        /// <summary>
        /// Bits 4 to 1 have no member.
        /// </summary>
        BT_NU4_BIT =                    0x0001,     //bit 0
    }    


	public enum CLEAR_ERRORS_OPTIONS {
		/// <summary>
		/// Starts at 1, so zero or default matches no named option.
		/// </summary>
		NONE = 1,
		CURRENT = 2,
		HISTORIC = 3,
		CLEAR_CURRENT = CURRENT,
		CLEAR_HISTORIC = HISTORIC,
		CANCEL_CLEAR_ERRORS = NONE
	}



	public enum CALIBRATE_CS_TYPE {
		CS_NONE = 0,
		CS_LOW = 1,
		CS_HIGH = 2,
	};


	public enum COMBINED_WARNING_AND_ALARM_STATUS {
		/// <summary>
		/// NO_DATA is the zero default. Later members are implicitly 1 to 3, so inserting one
		/// renumbers the rest.
		/// </summary>
		NO_DATA = 0,
		OK,
		WARNING,
		ALARM,
	};

}
