using System;
using System.Collections;
using System.Globalization;
using System.IO;
using LdrawMatrixData;
using Point3DData;

// internal declarations
internal enum ProcessStatus
{
    /// <summary>
    /// FORCESTOP is set only by Stop while a conversion is STARTED. It is consumed and reset the
    /// next time a file is opened.
    /// </summary>
    NOTSTARTED,
    STARTED,
    FORCESTOP
};

namespace LdrawToDxfConvertor
{
    /// <summary>
    /// Walks an ldr/dat file tree depth-first and writes one 3DFACE per triangle or quad. The
    /// matrices stack always holds the accumulated transform of the file currently being read, with
    /// its top element in use.
    /// </summary>
    public class LdrawToDxf
    {
        /// <summary>
        /// Delegate for notifying different client code 
        /// (GUI thread and console thread) about the progress 
        /// of the conversion.
        /// </summary>
        public delegate void PercentUpdateHandler(int percent);

        /// <summary>
        /// Event to which both GUI and console clients can subscribe
        /// by way of their own delegates that point to the appropriate
        /// methods.
        /// </summary>
        public event PercentUpdateHandler Percent;

        /// <summary>
        /// Method to raise event. If the Percent event is not 
        /// null then raise it and send the percentage value for the progress bar.
		/// Called from processFile and type1 below.
        /// </summary>
        protected void OnPercentUpdate(int percent)
        {
            // If anyone has subscribed to these events, then invoke 
            // the delegate with the event ie percentage
            if (Percent != null)
            {
                // This runs on the converting thread, so subscribers must marshal the call to
                // their own thread if they need to.
                Percent(percent);
            }
        }   
        
        // readonly variables
        private const int subMax = 20; // how often should the progress bar update

        // changeable variables
        private ProcessStatus stopConvert;
        /// <summary>
        /// Each element is a world-space LdrawMatrix. Start pushes the identity, and type1 pops
        /// whatever its recursion pushed, so depth tracks nesting.
        /// </summary>
        private Stack matrices;
		
        private string inputFile;
        private string outputFile;
        private string sourceDir;
		
        private bool line;
        private bool step;
        private bool stud;
        private bool hollow;
        private bool tube;
        private bool skiperror;
        /// <summary>
        /// Maps colour numbers 0..510 to DXF colour indices. A face colour outside that range, such
        /// as a direct colour, is written as 0.
        /// </summary>
        private int[] dxfColors;
		
		// progress bar counters
		private int linecount = 0;
		/// <summary>
		/// This counts STEP commands across every file read, sub-files included, so nested steps
		/// also advance the layer number.
		/// </summary>
		private int stepcount = 0;
		
		// keep track of progress bar progress
		private int overall = 0;
		
		// counter to update the progress bar less often.
		private int updatecounter = 0;

        public LdrawToDxf()
        {
            sourceDir = outputFile = inputFile = "";
            tube = hollow = stud = step = line = skiperror = false;
            stopConvert = ProcessStatus.NOTSTARTED;
            matrices = new Stack();
            dxfColors = new int[511];
        }

        /// <summary>
        /// The search order matters: PARTS, then PARTS\S, then P, then MODELS. The first existing
        /// file wins, so a name present in two folders always resolves to the earlier one.
        /// </summary>
        private string findfile(string file)
        {
            // the format for the models' directory is relative path from the root folder
            // when ldraw converted from orig ldr, but from the mpd it is the same path as 
            // the mpd's - ie uses submodel name only in always same path.
			
			
			// get .dat files locations eg. "Parts\87087.dat",
			// "P\87087.dat", or "Models\testfile.dat".
            if (System.IO.File.Exists(sourceDir + @"\PARTS\" + file))
            {
                return sourceDir + @"\PARTS\" + file;
            }
            
            if (System.IO.File.Exists(sourceDir + @"\PARTS\S\" + file))
            {
                return sourceDir + @"\PARTS\S\" + file;
            }
            
            
            if (System.IO.File.Exists(sourceDir + @"\P\" + file))
            {
                return sourceDir + @"\P\" + file;
            }
            if (System.IO.File.Exists(sourceDir + @"\MODELS\" + file))
            {
                return sourceDir + @"\MODELS\" + file;
            }

			// is from a mpd file
            return file;
        }

        private void writedxfheader(StreamWriter writefile)
        {
            writefile.WriteLine("999");
            writefile.WriteLine("# Converted by LdrDat2Dxf version 2");
            writefile.WriteLine("0");
            writefile.WriteLine("SECTION");
            writefile.WriteLine("2");
            writefile.WriteLine("ENTITIES");
        }

        private void writedxftail(StreamWriter writefile)
        {
            writefile.WriteLine("0");
            writefile.WriteLine("ENDSEC");
            writefile.WriteLine("0");
            writefile.WriteLine("EOF");
			writefile.WriteLine("");// seems O2D needs eol on last line
        }
        
        
        /// <summary>
        /// Group code 8 is the layer name. Per-part layering takes priority over per-step layering,
        /// and with neither option set every face goes on layer "1".
        /// </summary>
        private void writedxfgroup(StreamWriter writefile)
        {
            writefile.WriteLine("8");
            if (line) writefile.WriteLine(linecount.ToString());
            else
            {
                if (step) writefile.WriteLine(stepcount.ToString());
                else writefile.WriteLine("1");
            }


        }

        private void writetype3dxf(int color, Point3D r1, Point3D r2, Point3D r3,
                StreamWriter writefile)
        {
            writefile.WriteLine("0");
            writefile.WriteLine("3DFACE");
            writedxfgroup(writefile);
            writefile.WriteLine("62");
            // Group 62 is the colour index. A colour of 16 or 24 that reaches here unresolved maps
            // to 0 through dxfColors[16].
            writefile.WriteLine((color >= 0 && color < dxfColors.Length ? dxfColors[color] : 0).ToString());
            writefile.WriteLine("10");
            writefile.WriteLine(r1.x.ToString("0.00000", CultureInfo.InvariantCulture));
            // The ldraw y value is written under code 30 (the DXF z) and z under 20, which swaps
            // those two axes in the output.
            writefile.WriteLine("30");
            writefile.WriteLine((r1.y).ToString("0.00000", CultureInfo.InvariantCulture));
            writefile.WriteLine("20");
            writefile.WriteLine((r1.z).ToString("0.00000", CultureInfo.InvariantCulture));
            writefile.WriteLine("11");
            writefile.WriteLine(r2.x.ToString("0.00000", CultureInfo.InvariantCulture));
            writefile.WriteLine("31");
            writefile.WriteLine((r2.y).ToString("0.00000", CultureInfo.InvariantCulture));
            writefile.WriteLine("21");
            writefile.WriteLine((r2.z).ToString("0.00000", CultureInfo.InvariantCulture));
            writefile.WriteLine("12");
            writefile.WriteLine(r3.x.ToString("0.00000", CultureInfo.InvariantCulture));
            writefile.WriteLine("32");
            writefile.WriteLine((r3.y).ToString("0.00000", CultureInfo.InvariantCulture));
            writefile.WriteLine("22");
            writefile.WriteLine((r3.z).ToString("0.00000", CultureInfo.InvariantCulture)); 
        }


        /// <summary>
        /// This has the same layout as writetype3dxf with a fourth corner (codes 13/33/23). Keep
        /// both in step if the format changes.
        /// </summary>
        private void writetype4dxf(int color, Point3D r1, Point3D r2, Point3D r3, Point3D r4,
                StreamWriter writefile)
        {
            writefile.WriteLine("0");
            writefile.WriteLine("3DFACE");
            writedxfgroup(writefile);
            writefile.WriteLine("62");
            writefile.WriteLine((color >= 0 && color < dxfColors.Length ? dxfColors[color] : 0).ToString());
            writefile.WriteLine("10");
            writefile.WriteLine(r1.x.ToString("0.00000", CultureInfo.InvariantCulture));
            writefile.WriteLine("30");
            writefile.WriteLine((r1.y).ToString("0.00000", CultureInfo.InvariantCulture));
            writefile.WriteLine("20");
            writefile.WriteLine((r1.z).ToString("0.00000", CultureInfo.InvariantCulture));
            writefile.WriteLine("11");
            writefile.WriteLine(r2.x.ToString("0.00000", CultureInfo.InvariantCulture));
            writefile.WriteLine("31");
            writefile.WriteLine((r2.y).ToString("0.00000", CultureInfo.InvariantCulture));
            writefile.WriteLine("21");
            writefile.WriteLine((r2.z).ToString("0.00000", CultureInfo.InvariantCulture));
            writefile.WriteLine("12");
            writefile.WriteLine(r3.x.ToString("0.00000", CultureInfo.InvariantCulture));
            writefile.WriteLine("32");
            writefile.WriteLine((r3.y).ToString("0.00000", CultureInfo.InvariantCulture));
            writefile.WriteLine("22");
            writefile.WriteLine((r3.z).ToString("0.00000", CultureInfo.InvariantCulture));
            writefile.WriteLine("13");
            writefile.WriteLine(r4.x.ToString("0.00000", CultureInfo.InvariantCulture));
            writefile.WriteLine("33");
            writefile.WriteLine((r4.y).ToString("0.00000", CultureInfo.InvariantCulture));
            writefile.WriteLine("23");
            writefile.WriteLine((r4.z).ToString("0.00000", CultureInfo.InvariantCulture));
        }
        
        
        // Process a type 1 (sub file reference) line: push its matrix
        // and recurse into the referenced file.
        private int type1(string[] data, StreamWriter writefile, bool inverted)
        {
            // Local declarations
            int color;
            double a, b, c, x, y, z, d, e, f, g, h, i;
    
            LdrawMatrix mat;
            string subFile;
            int result;
    
            mat = (LdrawMatrix)matrices.Peek();
            
            // If data[14] (actual filename) is one of the excluded stud files
            // it is not to be processed, thus just return from this method.
            if (isExcluded(data[14])) return 0;
            
            // obtain matrix modifications.
            color = int.Parse(data[1]);
            x = double.Parse(data[2], CultureInfo.InvariantCulture);
            y = double.Parse(data[3], CultureInfo.InvariantCulture);
            z = double.Parse(data[4], CultureInfo.InvariantCulture);
            a = double.Parse(data[5], CultureInfo.InvariantCulture);
            b = double.Parse(data[6], CultureInfo.InvariantCulture);
            c = double.Parse(data[7], CultureInfo.InvariantCulture);
            d = double.Parse(data[8], CultureInfo.InvariantCulture);
            e = double.Parse(data[9], CultureInfo.InvariantCulture);
            f = double.Parse(data[10], CultureInfo.InvariantCulture);
            g = double.Parse(data[11], CultureInfo.InvariantCulture);
            h = double.Parse(data[12], CultureInfo.InvariantCulture);
            i = double.Parse(data[13], CultureInfo.InvariantCulture);
            
            // Transform the current color if it is complementary.
            if ( color == 16 || color == 24 )
                color = mat.color;
            
            // Add these coords to stack
            addStack(color, x, y, z, a, b, c, d, e, f, g, h, i);
            
            // data[14] contains the actual filename of the dat to process, 
            // thus retrieve it from the relevant dir and send it to the processFile method
            // again, by recursion until no more filenames.
            subFile = findfile(data[14]);

            // Progress bar stuff - we are currently processing a file.
            updatecounter++;
            // The progress event fires on every subMax-th (20th) sub-file reference. It repeats
            // the root-level percentage, so that output still appears during deep recursion.
            if (updatecounter == subMax)
            {
                OnPercentUpdate(overall); // call event and notify the GUI or console client.
                updatecounter = 0;
            }

            // recurse method until no more filenames (dat files)
            result = processFile(subFile, writefile, inverted);
            // This balances the push in addStack. Any code path that skips the push but reaches
            // this line unbalances the stack.
            matrices.Pop();
            return result;
        }


        private void type3(string[] data,
                StreamWriter writefile, bool inverted)
        {
            // Local declarations
            int color;
            Point3D r1 = null;
            Point3D r2 = null;
            Point3D r3 = null;
            LdrawMatrix mat;
            
            mat = (LdrawMatrix) matrices.Peek();
            r1 = new Point3D();
            r2 = new Point3D();
            r3 = new Point3D();
            
            color = int.Parse(data[1]);
            r1.x = double.Parse(data[2], CultureInfo.InvariantCulture);
            r1.y = double.Parse(data[3], CultureInfo.InvariantCulture);
            r1.z = double.Parse(data[4], CultureInfo.InvariantCulture);
            r2.x = double.Parse(data[5], CultureInfo.InvariantCulture);
            r2.y = double.Parse(data[6], CultureInfo.InvariantCulture);
            r2.z = double.Parse(data[7], CultureInfo.InvariantCulture);
            r3.x = double.Parse(data[8], CultureInfo.InvariantCulture);
            r3.y = double.Parse(data[9], CultureInfo.InvariantCulture);
            r3.z = double.Parse(data[10], CultureInfo.InvariantCulture);
            
            // Transfrom the point by using current transf. matrix            
            mat.transformPoint(r1);
            mat.transformPoint(r2);
            mat.transformPoint(r3);
            
            // Transform the current color if it is complementary.
            if ( color == 16 || color == 24 )
                color = mat.color;
                
            // Under an inverted winding, swapping the last two corners reverses the vertex order
            // and so flips the face normal.
            if (!inverted) writetype3dxf(color, r1, r2, r3, writefile);
            else writetype3dxf(color, r1, r3, r2, writefile);
        }

        private void type4(string[] data,
                StreamWriter writefile, bool inverted)
        {
            // Local declarations
            int color;
            Point3D r1 = null;
            Point3D r2 = null;
            Point3D r3 = null;
            Point3D r4 = null;
            LdrawMatrix mat;
            
            mat = (LdrawMatrix)matrices.Peek();
            r1 = new Point3D();
            r2 = new Point3D();
            r3 = new Point3D();
            r4 = new Point3D();
            
            color = int.Parse(data[1]);
            r1.x = double.Parse(data[2], CultureInfo.InvariantCulture);
            r1.y = double.Parse(data[3], CultureInfo.InvariantCulture);
            r1.z = double.Parse(data[4], CultureInfo.InvariantCulture);
            r2.x = double.Parse(data[5], CultureInfo.InvariantCulture);
            r2.y = double.Parse(data[6], CultureInfo.InvariantCulture);
            r2.z = double.Parse(data[7], CultureInfo.InvariantCulture);
            r3.x = double.Parse(data[8], CultureInfo.InvariantCulture);
            r3.y = double.Parse(data[9], CultureInfo.InvariantCulture);
            r3.z = double.Parse(data[10], CultureInfo.InvariantCulture);
            r4.x = double.Parse(data[11], CultureInfo.InvariantCulture);
            r4.y = double.Parse(data[12], CultureInfo.InvariantCulture);
            r4.z = double.Parse(data[13], CultureInfo.InvariantCulture);

            // Transfrom the point by using current transf. matrix
            mat.transformPoint(r1);
            mat.transformPoint(r2);
            mat.transformPoint(r3);
            mat.transformPoint(r4);

            // Transform the current color if it is complementary.
            if ( color == 16 || color == 24 )
                color = mat.color;
                
            if (!inverted) writetype4dxf(color, r1, r2, r3, r4, writefile);
            else writetype4dxf(color, r1, r4, r3, r2, writefile);
        }

        /// <summary>
        /// Matching is case-insensitive and exact on the file name only. Each option excludes its
        /// own group: stud with studp01, stud2 and 2a, or stud3, 3a, 4 and 4a.
        /// </summary>
        private bool isExcluded(string filename)
        {
            bool ret = false;
            string stud = "stud.dat";
            string studp = "studp01.dat";
            string stud2 = "stud2.dat";
            string stud2a = "stud2a.dat";
            string stud3 = "stud3.dat";
            string stud3a = "stud3a.dat";
            string stud4 = "stud4.dat";
            string stud4a = "stud4a.dat";
            
            string fn = filename.ToLower();

            if (this.stud == true)
            {
                ret = (fn.CompareTo(stud) == 0 ||
                    fn.CompareTo(studp) == 0);
                if (ret == true) return ret;
            }

            if (this.hollow == true)
            {
                ret = (fn.CompareTo(stud2) == 0 ||
                    fn.CompareTo(stud2a) == 0);
                if (ret == true) return ret;
            }
            
            if (this.tube == true)
            {
                ret = (fn.CompareTo(stud3) == 0 ||
                	fn.CompareTo(stud3a) == 0 ||
                    fn.CompareTo(stud4) == 0 ||
                    fn.CompareTo(stud4a) == 0);
                if (ret == true) return ret;
            }
            
            return (false);

        }
        
        /// <summary>
        /// Combines the new local transform with the current top: rotation becomes parent*child,
        /// and the offset is the parent applied to (x, y, z). For example, a parent at (10,0,0)
        /// with identity rotation and a child offset of (0,5,0) gives (10,5,0).
        /// </summary>
        private void addStack(int color, double x, double y, double z, double a, double b,
            				double c, double d, double e, double f, double g, double h, double i)
        {
            LdrawMatrix thisld = new LdrawMatrix (color, x, y, z, a, b, c, d, e, f, g, h, i);

            if (matrices.Count != 0)
            {
                double xa,  xd,  xg,
                       ya,  yd,  yg,
                       za,  zd,  zg;
                       
                Point3D temp = new Point3D(x, y, z);
                
                LdrawMatrix ldtemp = (LdrawMatrix)matrices.Peek();

				
				// Now transform whatever the current matrix is. IOW multiply matrices 
				
                xa = ldtemp.a * thisld.a + ldtemp.b * thisld.d + ldtemp.c * thisld.g;
                xd = ldtemp.d * thisld.a + ldtemp.e * thisld.d + ldtemp.f * thisld.g;
                xg = ldtemp.g * thisld.a + ldtemp.h * thisld.d + ldtemp.i * thisld.g;
                ya = ldtemp.a * thisld.b + ldtemp.b * thisld.e + ldtemp.c * thisld.h;
                yd = ldtemp.d * thisld.b + ldtemp.e * thisld.e + ldtemp.f * thisld.h;
                yg = ldtemp.g * thisld.b + ldtemp.h * thisld.e + ldtemp.i * thisld.h;
                za = ldtemp.a * thisld.c + ldtemp.b * thisld.f + ldtemp.c * thisld.i;
                zd = ldtemp.d * thisld.c + ldtemp.e * thisld.f + ldtemp.f * thisld.i;
                zg = ldtemp.g * thisld.c + ldtemp.h * thisld.f + ldtemp.i * thisld.i;
                
                // The child offset is moved into world space using the parent's full transform,
                // including the parent's translation.
                ldtemp.transformPoint(temp);
                
                thisld.x = temp.x;
                thisld.y = temp.y;
                thisld.z = temp.z;
                thisld.a = xa;
                thisld.b = ya;
                thisld.c = za;
                thisld.d = xd;
                thisld.e = yd;
                thisld.f = zd;
                thisld.g = xg;
                thisld.h = yg;
                thisld.i = zg;

                matrices.Push(thisld);
            }
        }
        
 
        /// <summary>
        /// Return codes are 0 for success, 1 for a missing file or short line (0 for a missing file
        /// when skiperror is set), and 100 when stopped by the user. Any nonzero code from a
        /// sub-file ends this file immediately.
        /// </summary>
        private int processFile(string file, StreamWriter WF, bool inverted, bool root=false)
        {
            StreamReader FS = null;
            string Line = null;
            string[] words = null;
            string[] SplitMe;

			// split on spaces
            SplitMe = new string[1];
            SplitMe[0] = " ";


            // BFC INVERTNEXT applies to the next drawable or reference line only. This flag undoes
            // the inversion once that line has been handled.
            bool changeWinding = false;

            // This check comes before the reader is opened.
            if (!File.Exists(file))
            {
                if (skiperror) return 0;
                return 1;
            }

            FS = new StreamReader(file);

            // test if user wants to stop the conversion this is the first opportunity.
            if (stopConvert == ProcessStatus.FORCESTOP)
            {
            	// The status is reset so that the 100 code, not the flag, carries the stop up
            	// through every level of recursion.
            	stopConvert = ProcessStatus.NOTSTARTED; // reset status             	
            	FS.Close();
                return 100;
            }


            // Read the whole file line by line
            Line = FS.ReadLine();
            while (Line != null)
            {           	
            	// callback method, update progress bar.
            	if (root)// test if this is the root file we are processing
                {
					// calculate progress bar progress
            		overall = (int)( ((double)FS.BaseStream.Position/(double)FS.BaseStream.Length)*100 );

					// Notify subscribers through the event; GUI clients
					// marshal the update to their own thread.
            		OnPercentUpdate(overall);  
                }
                

                // Split the line you just read, it will break up the *.dat into a bunch
                // of words ie space seperated,  so if 1 compound statement like
                // 1 4 0 6.7458 11.534 0 1 0.01755 0 1 -0.01755 0.0 1 rex5x5.dat
                // will have 15 parts each representing a part of Ldraw Type 1 line
                // that is process with LdrawMatrix object
                words = Line.Split(SplitMe, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length >= 1)
                {   
                    // Check for ldraw command types       
                    
                    switch (words[0])
                    {
                        case "0":
                            // Only the exact uppercase tokens are recognised. Any other meta or
                            // comment line is ignored.
                            if ( words.Length > 1 && words[1].CompareTo("STEP") == 0 )  stepcount++;
                            // BFC - back face cull command, lost needs to be considered into inversion
                            else if ( words.Length > 2 && words[1].CompareTo("BFC") == 0 && words[2].CompareTo("INVERTNEXT") == 0 )
                            {
                                inverted = !(inverted);
                                changeWinding = true;
                            }
                            break;
                        
                        case "1" :
                        	// ie a line 950.ldr :  1 7 4535.085 3454 3678 0.765 0.90 5.01 0 0 0 0 0 1 363.dat
                            if (words.Length < 15)
                            {
                                FS.Close();
                                return 1;
                            }
                            
                            // type 1 entry found - add 1 to 'linecount'
                            if (root)
                            	linecount++;
                            
                            int result = type1(words, WF, inverted);
                            if ( result != 0 ) // if somethink went wrong ie error1/error 2 etc stop process
                            {
                                FS.Close();
                                return result;
                            }
                            if (changeWinding)
                            {
                                inverted = !(inverted);
                                changeWinding = false;                    
                            }
                            break;
                            
                            
                       
                        case "3" :
                            // A triangle needs the colour plus 9 coordinates, which gives 11
                            // words.
                            if (words.Length < 11)
                            {
                                FS.Close();
                                return 1;
                            }
                            type3(words, WF, inverted);
                            if (changeWinding)
                            {
                                inverted = !(inverted);
                                changeWinding = false;                    
                            }
                            break;
                       
                        case "4" :
                            // A quad needs the colour plus 12 coordinates, which gives 14 words.
                            if (words.Length < 14)
                            {
                                FS.Close();
                                return 1;
                            }
                            type4(words, WF, inverted);
                            if (changeWinding)
                            {
                                inverted = !(inverted);
                                changeWinding = false;                    
                            }
                            break;
                       default : break;

                    }
                }
                
                Line = FS.ReadLine();
            }

            FS.Close();
            return 0;
        }

        /// <summary>
        /// Returns 0 for success, 1 when an argument is empty or an input is missing, or
        /// processFile's code. The output file is created only after the argument and path checks
        /// pass.
        /// </summary>
        public int Start(string sou, string inp, string outp,
                        bool lineGroup,
                        bool stepGroup,
                        bool noStuds,
                        bool noHollowStuds,
                        bool noBottomTubes,
                        bool ignoreErrors)
        {

            StreamWriter WF = null;
            int result = 0;
            
            // Mark the process as started so it can be force stopped.
            stopConvert = ProcessStatus.STARTED;

            // Set up the folders for reading the .ldr and the ldraw parts
            // and the output dxf file.
            if (sou.CompareTo("") == 0 ||
                inp.CompareTo("") == 0 ||
                outp.CompareTo("") == 0)
                return 1;

            sourceDir = sou;
            inputFile = inp;
            outputFile = outp;

            // Make sure required dirs/files actually exist
            if (!File.Exists(inputFile) ||
                !Directory.Exists(sourceDir))
            {
                return 1;
            }


            // Config data.

            line = lineGroup;
            step = stepGroup;
            stud = noStuds;
            hollow = noHollowStuds;
            tube = noBottomTubes;
            skiperror = ignoreErrors;
			
			// reset
			linecount = 0;// part count
			stepcount = 0;// step count


            // Now open the output dxf
            WF = new StreamWriter(outp);

            // Declare the standard ldraw colours and
            // respective dxf colours.
            for (int i = 0; i < 255; i++)
            {
                // Colours 256..510 reuse the indices 0..254, so both ranges start from an identity
                // mapping before the overrides below.
                dxfColors[i] = i;
                dxfColors[i + 256] = i;
            }

            // These overrides apply to the low range only, so colours 256..271 keep their identity
            // values.
            dxfColors[0] = 250;
            dxfColors[1] = 05;
            dxfColors[2] = 03;
            dxfColors[3] = 144;
            dxfColors[4] = 01;
            dxfColors[5] = 06;
            dxfColors[6] = 34;
            dxfColors[7] = 253;
            dxfColors[8] = 8;
            dxfColors[9] = 9;
            dxfColors[10] = 83;
            dxfColors[11] = 04;
            dxfColors[12] = 13;
            dxfColors[13] = 11;
            dxfColors[14] = 02;
            dxfColors[15] = 07;
            dxfColors[16] = 00;


            // start the converion...
            // Set up the stream to flush ot file when data is written to it,
            // write the header, start the stack, and start the dxf processing.
            WF.AutoFlush = true;
            writedxfheader(WF);   
            // The root frame is the identity with colour 0, so top-level faces keep their file
            // coordinates and colour 16 resolves to 0.
            matrices.Push (new LdrawMatrix(0,0,0,0,1,0,0,0,1,0,0,0,1));
            try
            {
                result = processFile(inp, WF, false, true);   // true is for notifying that this is the "Header/main" ldr file
            }
            finally
            {
                // The tail is written even after an error, an exception or a stop, so the DXF file
                // stays closed and well formed.
                writedxftail(WF);
                WF.Close();
                stopConvert = ProcessStatus.NOTSTARTED; // reset
                matrices.Clear(); // reset matrix holder stack
            }
            return result;
        }
        
        public void Stop()
        {
        	// A stop has effect only during a run. It is noticed the next time processFile opens a
        	// file, not in the middle of a file.
        	if (stopConvert == ProcessStatus.STARTED) 
				stopConvert = ProcessStatus.FORCESTOP;
        }

    }
}
