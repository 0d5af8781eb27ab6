using System.Globalization;
using System.Text;

namespace Export.Tests
{
    /// <summary>
    /// Builds small SDS2 model data for the tests, in the format of data/sample.xml.
    /// </summary>
    internal static class SampleBuilder
    {
        /// <summary>
        /// A 1 x 0.25 in flat bar, 20 in straight then 20 in whose far end is off the line by
        /// offset inches.
        /// </summary>
        internal static string KinkedBar(string mark, double offset)
        {
            double[][] section = { new[] { 0.0, 0.0 }, new[] { 1.0, 0.0 }, new[] { 1.0, 0.25 }, new[] { 0.0, 0.25 } };
            double[][] path = { new[] { 0.0, 0.0 }, new[] { 20.0, 0.0 }, new[] { 40.0, offset } };
            StringBuilder xml = new StringBuilder();
            xml.Append("<Material PieceMark=\"" + mark + "\"><Section Type=\"FLAT_BAR\" Width=\"1\" Thickness1=\"0.25\" />");
            xml.Append(_face(section, path[0], true)).Append(_face(section, path[2], false));
            for (int s = 0; s < 2; s++)
                for (int i = 0; i < 4; i++)
                {
                    double[] a = section[i], b = section[(i + 1) % 4];
                    xml.Append("<Face><Loop>").Append(_point(path[s], a)).Append(_point(path[s], b))
                        .Append(_point(path[s + 1], b)).Append(_point(path[s + 1], a)).Append("</Loop></Face>");
                }
            return xml.Append("</Material>").ToString();
        }

        private static string _face(double[][] section, double[] at, bool reversed)
        {
            StringBuilder face = new StringBuilder("<Face><Loop>");
            for (int i = 0; i < 4; i++)
                face.Append(_point(at, section[reversed ? 3 - i : i]));
            return face.Append("</Loop></Face>").ToString();
        }

        /// <summary>
        /// The section point (y, z) at the path point (x, y offset).
        /// </summary>
        private static string _point(double[] at, double[] section)
        {
            return string.Format(CultureInfo.InvariantCulture, "<Point X=\"{0}\" Y=\"{1}\" Z=\"{2}\" />", at[0], at[1] + section[0], section[1]);
        }
    }
}
