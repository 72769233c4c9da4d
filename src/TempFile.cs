/*
 * Buffers log text in numbered Shift_JIS files, TempData1, TempData2 and so on, under a Temp
 * folder relative to the working directory. It moves to the next file when a write would push the
 * newline count past FileDef.MAX_LINE_NUM. fileNum is the zero-based index of the current file and
 * lineNum its newline count. write opens, appends and closes the writer on each call. copy exports
 * the files under a chosen name, numbering the parts when there are several, and delete empties
 * the folder and resets both counters.
 */
namespace I0RLinkSoft
{
    using System;
    using System.IO;
    using System.Text;
    internal class TempFile
    {
        /// <summary>
        /// Zero-based index of the file being written; file names use fileNum + 1.
        /// </summary>
        private long fileNum;
        /// <summary>
        /// Newlines written to the current file; reset to zero when a new file starts.
        /// </summary>
        private long lineNum;
        private string file_name = "TempData";
        private string path_name = @".\Temp\";
        private StreamWriter writer;

        /// <summary>
        /// Throws NullReferenceException if open has never been called.
        /// </summary>
        public void close()
        {
            this.writer.Close();
        }

        /// <summary>
        /// With one temp file it copies straight to fileName. With several, each part gets its
        /// 1-based number before the last extension, so log.csv becomes log1.csv, log2.csv, and a
        /// dotless log becomes log1. additionalData is appended to the last part copied.
        /// </summary>
        public void copy(string fileName, string additionalData)
        {
            string path = fileName;
            if (this.fileNum == 0)
            {
                File.Copy(this.getFileName(), fileName, true);
            }
            else
            {
                int index;
                string destFileName;
                string extension;
                // Splits on every dot and rejoins all but the last piece, so my.data.csv keeps
                // my.data as the base and csv as the extension.
                string[] strArray = fileName.Split(new char[] { '.' });
                int length = strArray.Length;
                destFileName = null;
                extension = null;
                if (length == 1)
                {
                    destFileName = fileName;
                }
                else
                {
                    extension = strArray[length - 1];
                    for (index = 0; index < (length - 1); index++)
                    {
                        destFileName = destFileName + strArray[index];
                        if (index < (length - 2))
                        {
                            destFileName = destFileName + ".";
                        }
                    }
                }
                // Uses <= so the current file at index fileNum is included; path ends up as the
                // last part's name.
                for (index = 0; index <= this.fileNum; index++)
                {
                    if (length == 1)
                    {
                        path = fileName + (index + 1);
                        File.Copy(this.getFileName(index), path, true);
                    }
                    else
                    {
                        path = destFileName + (index + 1) + "." + extension;
                        File.Copy(this.getFileName(index), path, true);
                    }
                }
            }
            if (additionalData != null)
            {
                StreamWriter writer = new StreamWriter(path, true, Encoding.GetEncoding("Shift_JIS"));
                writer.Write(additionalData);
                writer.Close();
            }
        }

        /// <summary>
        /// Makes the Temp folder if needed and an empty current file, leaving an existing file's
        /// contents untouched.
        /// </summary>
        public void create()
        {
            if (!Directory.Exists(this.path_name))
            {
                Directory.CreateDirectory(this.path_name);
            }
            string path = this.getFileName();
            if (!File.Exists(path))
            {
                FileStream stream = File.Create(path);
                stream.Close();
            }
        }

        /// <summary>
        /// Removes every file in the Temp folder, not only TempData files, and restarts numbering
        /// at TempData1. It does not recreate that file; the appending StreamWriter in open creates
        /// it on the next write.
        /// </summary>
        public void delete()
        {
            string[] files = Directory.GetFiles(this.path_name, "*.*");
            foreach (string str in files)
            {
                File.Delete(str);
            }
            this.fileNum = 0;
            this.lineNum = 0;
        }

        ~TempFile()
        {
        }

        /// <summary>
        /// Path of the current file; with fileNum 2 this is .\Temp\TempData3.
        /// </summary>
        public string getFileName()
        {
            return this.path_name + this.file_name + (this.fileNum + 1);
        }

        /// <summary>
        /// Returns null for an index beyond the current file.
        /// </summary>
        public string getFileName(int i)
        {
            if (i <= this.fileNum)
            {
                return this.path_name + this.file_name + (i + 1);
            }
            return null;
        }

        /// <summary>
        /// Counts occurrences of findChar; write uses it to count lines by '\n'.
        /// </summary>
        public int getStrCount(string str, char findChar)
        {
            return Array.FindAll(str.ToCharArray(), x => x == findChar).Length;
        }

        public void open()
        {
            this.writer = new StreamWriter(this.getFileName(), true, Encoding.GetEncoding("Shift_JIS"));
        }

        /// <summary>
        /// Creates the folder and the first file as soon as the object is built.
        /// </summary>
        public TempFile()
        {
            this.create();
        }

        public TempFile(StreamWriter writer)
        {
        }

        /// <summary>
        /// The rollover check uses this chunk's newline count. With lineNum 64990 and a chunk
        /// holding 20, 65010 exceeds 65000, so the chunk goes into the next file. A single chunk
        /// over 65000 lines still lands in one file, and null input is ignored.
        /// </summary>
        public void write(string logData)
        {
            if (logData != null)
            {
                long num = this.getStrCount(logData, '\n');
                if ((this.lineNum + num) > FileDef.MAX_LINE_NUM)
                {
                    this.fileNum += 1;
                    this.lineNum = 0;
                    this.create();
                }
                this.open();
                this.writer.Write(logData);
                this.lineNum += num;
                this.close();
            }
        }

        /// <summary>
        /// Appends to fileName directly while only one temp file exists. Otherwise it appends
        /// fileNum as text after the whole name, so info.txt with fileNum 2 becomes info.txt2.
        /// </summary>
        public void writeInfo(string fileName, string logData)
        {
            if ((fileName != null) && (logData != null))
            {
                string str = fileName;
                if (this.fileNum != 0)
                {
                    str = str + this.fileNum;
                }
                StreamWriter writer = new StreamWriter(str, true, Encoding.GetEncoding("Shift_JIS"));
                writer.Write(logData);
                writer.Close();
            }
        }
    }
}
