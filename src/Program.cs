/*
 * Writes a file's length minus two to standard output as two raw bytes, low byte first.
 */
namespace prgsize
{
    class Program
    {
        public Program()
        {
        }

        /// <summary>
        /// Main function of analyzer.
        /// </summary>
        /// <param name="args">
        /// Arguments of analyzer (path of the program file).
        /// </param>
        static void Main(string[] args)
        {
            try
            {
                System.IO.FileInfo finfo = new System.IO.FileInfo(args[0]);
                // Convert.ToUInt16 throws OverflowException when the file is shorter than 2 bytes
                // or longer than 65537 bytes; for example, a 1000-byte file gives 998.
                ushort progSize = System.Convert.ToUInt16(finfo.Length - 2);
                byte progSizeLow, progSizeHi;
                // For example, 998 splits into low byte 230 and high byte 3, since 3*256 + 230 =
                // 998.
                progSizeLow = System.Convert.ToByte(progSize % 256);
                progSizeHi = System.Convert.ToByte(progSize / 256);

                using (System.IO.Stream stdout =
                    System.Console.OpenStandardOutput())
                {
                    stdout.WriteByte(progSizeLow);
                    stdout.WriteByte(progSizeHi);
                }
            }
            catch (System.Exception ex)
            {
                // A missing argument or an unreadable file ends up here as well, and nothing is
                // written to standard output.
                System.Console.Error.WriteLine(ex.ToString());
            }
        }
    }
}
