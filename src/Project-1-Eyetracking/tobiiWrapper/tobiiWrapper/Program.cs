using System;
using System.Timers;
using Tobii.Interaction;
using Tobii.Interaction.Framework;

namespace Interaction_Streams_101
{
    public class Program
    {
        /// <summary>
        /// The main.
        /// </summary>
        /// <param name="args">
        /// The args.
        /// </param>
        /// <returns>
        /// The System.Int32.
        /// </returns>
        public static int Main(string[] args)
        {
            // Create a new interaction host for connecting with server.
            var host = new Host();
            /*
                 * To subscribe to the Gaze point data stream,
                 * call host.Streams.CreateGazePointDataStream, specifying which mode you want the stream to operate in.
                 */
            // Create gaze point stream
            var gazePointDataStream = host.Streams.CreateGazePointDataStream(GazePointDataMode.LightlyFiltered);

            int returnValue = 0;
            // Subscribe to the gaze point data stream.
            gazePointDataStream.GazePoint(
                (x, y, ts) =>
                {
                    // Negatives are clamped so a real sample never encodes below zero and can't
                    // clash with the -1 timeout.
                    x = Math.Max(0, x);
                    y = Math.Max(0, y);
                    // Packs the point into one exit code, rounding each coordinate. Example:
                    // x=1234.6, y=567.2 gives 567*10000+1235 = 5671235. x must stay below 10000 to
                    // keep the two apart.
                    returnValue = Convert.ToInt32(y) * 10000 + Convert.ToInt32(x);
                } );

            var t = new Timer(5000);
            t.Elapsed += (_, __) => { returnValue = -1; };
            t.AutoReset = false; //no repeat
            t.Enabled = true;
            // Spins until a sample or the 5-second timer makes the value nonzero. A sample at
            // (0,0) leaves it waiting.
            while (System.Threading.Volatile.Read(ref returnValue) == 0)
            {
                
            }

            host.DisableConnection();
            return returnValue;
        }
    }
}
