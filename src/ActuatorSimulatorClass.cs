using System;
using System.Collections.Generic;

namespace Bluetooth_GUI
{
    /// <summary>
    /// Simulates an actuator as a PID loop. The command and the feedback are each delayed by five
    /// calls to ProcessMove.
    /// </summary>
    public class ActuatorSimulatorClass
    {
        private Random RND = new Random();
        private Queue<double> OutputHistory = new Queue<double>();
        private Queue<double> CommandHistory = new Queue<double>();

        public double Command;
        public double Output;
        public double Feedback;
        /// <summary>
        /// The minimum starts high and the maximum at zero, so the first outputs lower and raise
        /// them.
        /// </summary>
        public double MinOutput = 100;
        public double MaxOutput;
        private double Kp = 0.01;
        private double Ki = 0.02;
        private double Kd = 0.02;
        private double Integral;
        private double PreviousError;

        public ActuatorSimulatorClass()
        {
            OutputHistory = new Queue<double>();
            CommandHistory = new Queue<double>();

        }
        public ActuatorSimulatorClass(double InitialVal, double SampleRate)
        {
            OutputHistory = new Queue<double>();
            CommandHistory = new Queue<double>();

            // Five prefilled samples keep Feedback at InitialVal until computed outputs come
            // through the delay.
            for (int i = 0; i < 5; i++)
                OutputHistory.Enqueue(InitialVal);
            // Kp scales with SampleRate; for example, 50 gives 0.1.
            Kp = 0.002 * SampleRate;
            Ki = 0.04;
            Kd = 0.04;

            Command = InitialVal;
            Output = InitialVal;
            Feedback = InitialVal;

            // This makes Ki * Integral equal InitialVal, so with zero error the first output stays
            // at InitialVal.
            Integral = InitialVal / Ki;
        }

        public void ProcessMove()
        {
            double CommandCompensated;
            CommandHistory.Enqueue(Command);
            // Until six commands are queued, the first command is used. After that, each call uses
            // the command from five calls earlier.
            if (CommandHistory.Count > 5)
                CommandCompensated = CommandHistory.Dequeue();
            else if (CommandHistory.Count > 0)
                CommandCompensated = CommandHistory.Peek();
            else
                CommandCompensated = 0;
            double error = CommandCompensated - Feedback;
            Integral = Integral + error;
            double derivative = (error - PreviousError);
            Output = (Kp * error) + (Ki * Integral) + (Kd * derivative);
            Output = Utilities.Clamp100(Output);
            OutputHistory.Enqueue(Output);
            // Feedback lags Output by five calls.
            if (OutputHistory.Count > 5)
                Feedback = OutputHistory.Dequeue();
            PreviousError = error;

            if (Output > MaxOutput)
                MaxOutput = Output;
            if(Output < MinOutput)
                MinOutput = Output;
        }
    }
}
