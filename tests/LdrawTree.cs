/*
 * Builds, under a unique temporary root, a library holding P/tri.dat, PARTS/brick.dat that places
 * tri twice with the second after BFC INVERTNEXT, and three stud files each holding one quad.
 * Write creates the needed folders, Faces and EndsWithTail read back the DXF that a conversion
 * writes, and Dispose deletes the whole root after each test.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace LdrDat2Dxf.Tests
{
    /// <summary>
    /// A small LDraw library and model folder in a temporary folder, and a reader for the DXF
    /// faces that a conversion writes.
    /// </summary>
    public class LdrawTree : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance keeps tests running in parallel out of each other's folders.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "ldrdat2dxf-" + Guid.NewGuid().ToString("N"));
        public string Library => Path.Combine(Root, "ldraw");
        public string Model => Path.Combine(Root, "model", "model.ldr");
        public string Dxf => Path.Combine(Root, "out.dxf");

        public LdrawTree()
        {
            Write("ldraw/P/tri.dat", "3 16 0 0 0 1 0 0 0 1 0");
            Write("ldraw/PARTS/brick.dat",
                "1 16 2 0 0 1 0 0 0 1 0 0 0 1 tri.dat",
                "0 BFC INVERTNEXT",
                "1 16 0 0 0 1 0 0 0 1 0 0 0 1 tri.dat");
            foreach (string stud in new[] { "STUD.DAT", "stud2.dat", "stud3.dat" })
                Write("ldraw/P/" + stud, "4 16 0 0 0 1 0 0 1 1 0 0 1 0");
        }

        /// <summary>
        /// Missing parent folders are created and an existing file is overwritten.
        /// </summary>
        public void Write(string name, params string[] lines)
        {
            string path = Path.Combine(Root, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, lines);
        }

        /// <summary>Each 3DFACE as "layer colour x,y,z x,y,z x,y,z[ x,y,z]", y from code 3n.</summary>
        public List<string> Faces()
        {
            // The DXF is read as code and value line pairs; a face's group codes run until the
            // next code 0.
            string[] lines = File.ReadAllLines(Dxf);
            var faces = new List<string>();
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                if (lines[i] != "0" || lines[i + 1] != "3DFACE") continue;
                var codes = new Dictionary<string, string>();
                for (i += 2; i + 1 < lines.Length && lines[i] != "0"; i += 2)
                    codes[lines[i]] = lines[i + 1];
                // Steps back one pair so the outer i += 2 lands on that code 0 and can test it as
                // the next entity.
                i -= 2;
                // Corner n is kept only if code 1n exists, so a three-corner face gives three
                // points; with 10=1, 20=0, 30=2 the first corner reads "1,2,0".
                var corners = Enumerable.Range(0, 4).Where(n => codes.ContainsKey("1" + n))
                    .Select(n => Number(codes["1" + n]) + "," + Number(codes["3" + n]) + "," + Number(codes["2" + n]));
                faces.Add(codes["8"] + " " + codes["62"] + " " + string.Join(" ", corners));
            }
            return faces;
        }

        public bool EndsWithTail()
        {
            // The tail is compared with platform line endings and must be followed by one empty
            // line.
            return File.ReadAllText(Dxf).EndsWith("0\nENDSEC\n0\nEOF\n\n".Replace("\n", Environment.NewLine));
        }

        private static string Number(string value)
        {
            // Reparsing normalizes the written form, so "2.50000" becomes "2.5", with the
            // invariant culture so a comma culture changes nothing.
            return double.Parse(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }
}
