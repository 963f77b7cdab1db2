/*
 * Keeps entries in a plain text file at the location given through Path. Entries are appended as
 * lines, looked up by an exact "name;ok" line, and removed by rewriting the file without such
 * lines. Every public method first calls CreateConfigFile, which normalises the path and creates
 * the file and its folder when needed. Each method then opens its own streams in the shared fs, sr
 * and sw fields. Set Path before any other call, because an empty path makes each operation return
 * false or "ERROR".
 */
using System;
using System.IO;

namespace zenteVo
{
    internal class DBCON
    {
        // Control variables
        private System.IO.FileStream fs = null;
        private System.IO.StreamReader sr = null;
        private System.IO.StreamWriter sw = null;
        private string data_path = "";

        // public
        public string Path
        {
            // The setter stores the text as given; backslashes and tabs become forward slashes
            // only at the next CreateConfigFile call.
            set { data_path = value; }
            get { return this.data_path; }
        }

        //insert data in txt
        public bool InsertEntrie(string name, params string[] list)
        {
            this.CreateConfigFile();

            try
            {
                fs = new System.IO.FileStream(this.data_path, System.IO.FileMode.Append);
                sw = new System.IO.StreamWriter(fs);

                // Writes name and then each list item on its own line, plus the final line ending
                // from WriteLine. For example, name "a" with items "b" and "c" appends three
                // lines, and with no items an empty line follows "a".
                sw.WriteLine(name + "\r\n" + string.Join("\r\n", list));

                sw.Close();
                fs.Close();
                return true;

            }
            catch (Exception e)
            {
                string erro = e.Message;
                return false;
            }
        }

        //insert data in txt
        public bool Insertlist(string filename)
        {
            this.CreateConfigFile();

            try
            {
                fs = new System.IO.FileStream(this.data_path, System.IO.FileMode.Append);
                sw = new System.IO.StreamWriter(fs);

                sw.WriteLine(filename);

                sw.Close();
                fs.Close();
                return true;

            }
            catch (Exception e)
            {
                string erro = e.Message;
                return false;
            }
        }

        private bool CreateConfigFile()
        {
            //this code will check if your file.txt exist. if not so now you create your file
            //replace every \ by /
            //replace every \t by /
            try
            {
                data_path = data_path.Replace(@"\", @"/");
                data_path = data_path.Replace("\t", @"/");

                if (File.Exists(data_path) == false)
                {
                    //if your directory doesn't exists now it will be create your directory                                        
                    string dirpath = Path;
                    // The folder of the normalised path is created first, because
                    // FileMode.CreateNew needs it to exist. CreateNew also fails if the file
                    // already exists by then, which lands in the catch.
                    dirpath = System.IO.Path.GetDirectoryName(dirpath);
                    if (Directory.Exists(dirpath) == false)
                    {
                        Directory.CreateDirectory(dirpath);
                    }

                    fs = new System.IO.FileStream(this.data_path, System.IO.FileMode.CreateNew);
                    fs.Close();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public string Select(string name)
        {

            int index = 0;
            this.CreateConfigFile();
            string recebe_linha = "";

            try
            {
                fs = new System.IO.FileStream(this.data_path, System.IO.FileMode.Open);
                sr = new System.IO.StreamReader(fs);

                string line;
                bool open = true;
                while (open)
                {
                    line = sr.ReadLine();

                    if (line == null)
                    {
                        sr.Close();

                        fs.Close();
                        open = false;
                    }
                    else
                    {
                        // Only a line equal to name followed by ";ok" counts, so text from
                        // InsertEntrie or Insertlist matches only if it was written in that form.
                        string find = name + ";ok";

                        if (line == find)
                        {
                            // The result is either "name;ok" or, when no line matches, an empty
                            // string.
                            recebe_linha = find.ToString();
                        }
                        index++;
                    }
                }

                sr.Close();

                fs.Close();

                return (recebe_linha);
            }
            catch
            {
                // Any read failure, including an unusable path, returns the literal "ERROR", which
                // is distinct from the empty not-found result.
                return "ERROR"; //catch arquivo dont exists
            }
        }

        //delete data
        public bool DeleteEntrie(string name)
        {
            int num = 0;
            this.CreateConfigFile();

            try
            {
                fs = new System.IO.FileStream(this.data_path, System.IO.FileMode.Open);
                sr = new System.IO.StreamReader(fs);

                string line;
                string removeline = "";
                while ((line = sr.ReadLine()) != null)
                {
                    string find = name + ";ok";
                    if (line != find)
                    {
                        removeline = removeline + line + "\r\n";
                    }
                    num++;
                }
                sr.Close();
                fs.Close();

                // The whole file is read and closed before FileMode.Create truncates it and writes
                // back the kept lines with CRLF endings. Every "name;ok" line is dropped, and true
                // is returned even if none was present.
                fs = new System.IO.FileStream(this.data_path, System.IO.FileMode.Create);
                sw = new System.IO.StreamWriter(fs);

                sw.Write(removeline);

                sw.Close();
                fs.Close();

                return true;

            }
            catch
            {
                return false;
            }
        }
    }
}
