// Stands in for the Tobii eye tracker, its engine and the Tobii.Interaction
// client: reads gaze points "x y" (pixels) from standard input.
using System;
using System.Globalization;
using System.Threading;

namespace Tobii.Interaction.Framework
{
    public enum GazePointDataMode
    {
        LightlyFiltered
    }
}

namespace Tobii.Interaction
{
    public class Host
    {
        public Streams Streams = new Streams();

        public void DisableConnection()
        {
            Streams.Disabled = true;
        }
    }

    public class Streams
    {
        internal volatile bool Disabled;

        /// <summary>
        /// This stub ignores the mode, whereas Tobii.Interaction uses it to choose how the gaze
        /// data is filtered.
        /// </summary>
        public GazePointDataStream CreateGazePointDataStream(Framework.GazePointDataMode mode)
        {
            return new GazePointDataStream { Streams = this };
        }
    }

    public class GazePointDataStream
    {
        internal Streams Streams;

        public void GazePoint(Action<double, double, double> handler)
        {
            var input = Console.In;
            var culture = CultureInfo.InvariantCulture;
            new Thread(() =>
            {
                string line;
                while ((line = input.ReadLine()) != null && !Streams.Disabled)
                {
                    var point = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    // The third value is the local TickCount64 at parse time, not a timestamp sent
                    // by the tracker.
                    handler(double.Parse(point[0], culture), double.Parse(point[1], culture), Environment.TickCount64);
                }
            }) { IsBackground = true }.Start();
        }
    }
}
