/*
 * Each test writes model/model.ldr into the temporary tree inherited from LdrawTree, runs a new
 * LdrawToDxf on it and checks the return code and the faces read back by Faces. The return codes
 * in use are 0 for success, 1 for failure and 100 for a stopped run. xUnit builds a new class
 * instance per test, so every test gets its own folder, deleted again by Dispose.
 */
using System.Globalization;
using System.IO;
using LdrawToDxfConvertor;
using Xunit;

namespace LdrDat2Dxf.Tests
{
    public class ConverterTests : LdrawTree
    {
        /// <summary>
        /// Every option defaults to false, so each test names only the options it is testing.
        /// </summary>
        private int Convert(string[] model, bool lineGroup = false, bool stepGroup = false, bool noStuds = false,
            bool noHollows = false, bool noBottom = false, bool fileErrors = false)
        {
            Write("model/model.ldr", model);
            return new LdrawToDxf().Start(Library, Model, Dxf, lineGroup, stepGroup, noStuds, noHollows, noBottom, fileErrors);
        }

        [Fact]
        public void References_compose_their_transforms_inherit_colour_and_invert_the_winding()
        {
            // brick turned a quarter about z and moved by 10 on x; it places tri at 2 on x, then inverted.
            Assert.Equal(0, Convert(new[] { "1 4 10 0 0 0 -1 0 1 0 0 0 0 1 brick.dat" }));
            // The matrix maps (x,y,z) to (10-y,x,z); brick's first tri, moved to x 2, gives
            // (2,0,0)->(10,2,0), (3,0,0)->(10,3,0), (2,1,0)->(9,2,0). The inverted tri at the
            // origin gives 10,0,0 10,1,0 9,0,0, written with its last two corners swapped, and
            // colour 16 takes the reference's 4, written as DXF 1.
            Assert.Equal(new[] { "1 1 10,2,0 10,3,0 9,2,0", "1 1 10,0,0 9,0,0 10,1,0" }, Faces());
            Assert.True(EndsWithTail());
        }

        [Fact]
        public void Decimal_points_are_read_and_written_as_points_under_a_comma_culture()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // The 0.5 offset plus brick's 2 places the first corner at x 2.5, which must
                // appear with a point, not the comma that de-DE uses.
                Assert.Equal(0, Convert(new[] { "1 4 0.5 0 0 1 0 0 0 1 0 0 0 1 brick.dat" }));
                Assert.Contains("2.50000", File.ReadAllLines(Dxf));
            }
            finally
            {
                // Restored so the comma culture cannot leak into later tests on this thread.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void A_colour_with_no_dxf_mapping_such_as_a_direct_colour_is_written_as_0()
        {
            // The direct colour is used as given; nothing here interprets its value.
            Assert.Equal(0, Convert(new[] { "3 50266112 0 0 0 1 0 0 0 1 0" }));
            Assert.Equal(new[] { "1 0 0,0,0 1,0,0 0,1,0" }, Faces());
        }

        [Theory]
        [InlineData(true, false, "1 1 2 2")]
        [InlineData(false, true, "0 0 1 1")]
        [InlineData(false, false, "1 1 1 1")]
        [InlineData(true, true, "1 1 2 2")]
        public void Faces_are_layered_per_part_per_step_or_all_on_layer_1(bool lineGroup, bool stepGroup, string layers)
        {
            string brick = "1 4 0 0 0 1 0 0 0 1 0 0 0 1 brick.dat";
            // Two bricks split by a STEP give four faces: per part numbers them 1 1 2 2, per step
            // 0 0 1 1, neither puts all on 1, and with both set per part wins.
            Assert.Equal(0, Convert(new[] { brick, "0 STEP", brick }, lineGroup, stepGroup));
            Assert.Equal(layers, string.Join(" ", Faces().ConvertAll(face => face.Split(' ')[0])));
        }

        [Theory]
        [InlineData(true, false, false, "3 2")]
        [InlineData(false, true, false, "5 2")]
        [InlineData(false, false, true, "5 3")]
        public void Each_stud_option_leaves_out_its_own_files(bool noStuds, bool noHollows, bool noBottom, string colours)
        {
            string[] model =
            {
                "1 1 0 0 0 1 0 0 0 1 0 0 0 1 STUD.DAT",
                "1 2 0 0 0 1 0 0 0 1 0 0 0 1 stud2.dat",
                "1 14 0 0 0 1 0 0 0 1 0 0 0 1 stud3.dat",
            };
            // From the expected lists, LDraw colours 1, 2 and 14 come out as 5, 3 and 2, so each
            // case shows which file was dropped: STUD.DAT, stud2.dat or stud3.dat.
            Assert.Equal(0, Convert(model, noStuds: noStuds, noHollows: noHollows, noBottom: noBottom));
            Assert.Equal(colours, string.Join(" ", Faces().ConvertAll(face => face.Split(' ')[1])));
        }

        [Theory]
        [InlineData("1 4 0 0 0 1 0 0 0 1 0 0 0 1 missing.dat", false, 1)]
        [InlineData("1 4 0 0 0 1 0 0 0 1 0 0 0 1 missing.dat", true, 0)]
        [InlineData("1 4 0 0 0 1 0 0 0 1 0 0 0 1", false, 1)]
        public void A_missing_sub_file_or_a_short_line_fails_with_1_and_the_dxf_is_closed(string line, bool fileErrors, int code)
        {
            // A missing file fails with 1 unless fileErrors is set, and a type 1 line without a
            // file name fails even then.
            Assert.Equal(code, Convert(new[] { line }, fileErrors: fileErrors));
            Assert.True(EndsWithTail());
        }

        [Fact]
        public void An_empty_argument_or_a_missing_library_fails_with_1_and_writes_no_dxf()
        {
            Write("model/model.ldr", "3 4 0 0 0 1 0 0 0 1 0");
            // The empty model path and then a library folder that does not exist each fail before
            // any output is created.
            Assert.Equal(1, new LdrawToDxf().Start(Library, "", Dxf, false, false, false, false, false, false));
            Assert.Equal(1, new LdrawToDxf().Start(Library + "-none", Model, Dxf, false, false, false, false, false, false));
            Assert.False(File.Exists(Dxf));
        }

        [Fact]
        public void Stop_from_a_percent_handler_ends_the_run_with_100_and_closes_the_dxf()
        {
            var converter = new LdrawToDxf();
            // Start runs synchronously here, so the handler calls Stop on this same thread at the
            // first progress report.
            converter.Percent += percent => converter.Stop();
            string brick = "1 4 0 0 0 1 0 0 0 1 0 0 0 1 brick.dat";
            Write("model/model.ldr", brick, brick);
            Assert.Equal(100, converter.Start(Library, Model, Dxf, false, false, false, false, false, false));
            Assert.Empty(Faces());
            Assert.True(EndsWithTail());
        }
    }
}
