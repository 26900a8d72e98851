/*
 * Builds two static lookup tables for Morse-style encoding. setCodeDictionary fills EnDictionary
 * from a fixed table of digits, uppercase letters and punctuation, then calls setCnCodeDictionary.
 * That method reads KeyCode.ini through readCode, keeps the leading comment block as CodeVersion
 * and splits the rest into five-character records for CnDictionary. All state is static, and
 * setCodeDictionary has to run before either dictionary or CodeVersion is read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.IO;

namespace CW
{
    public  class CodeDictionary
    {
        //编码版本
        public static string CodeVersion = "";
        /// <summary>
        /// Maps one uppercase letter, digit or punctuation mark to its signal sequence, where 0 is
        /// the short element and 1 the long one, as E = {0} and T = {1} show. Only uppercase keys
        /// are stored, so lowercase text finds no entry.
        /// </summary>
        public static Dictionary<string, int[]> EnDictionary = new Dictionary<string, int[]>();
        /// <summary>
        /// Maps the first character of each record in KeyCode.ini to its next four characters, each
        /// kept as a one-character string.
        /// </summary>
        public static Dictionary<string, string[]> CnDictionary = new Dictionary<string, string[]>();
        //此处为绝对路径
        private static readonly String file = System.Windows.Forms.Application.StartupPath + "\\KeyCode.ini";

        //字符与摩斯密码之间的转化
        public static void setCodeDictionary()
        {
            //set EnDictionary
            int[] zero = { 1, 1, 1, 1, 1 };//0
            int[] one = { 0, 1, 1, 1, 1 };//1
            int[] two = { 0, 0, 1, 1, 1 };//2
            int[] three = { 0, 0, 0, 1, 1 };//3
            int[] four = { 0, 0, 0, 0, 1 };//4
            int[] five = { 0, 0, 0, 0, 0 };//5
            int[] six = { 1, 0, 0, 0, 0 };//6
            int[] seven = { 1, 1, 0, 0, 0 };//7
            int[] eight = { 1, 1, 1, 0, 0 };//8
            int[] nine = { 1, 1, 1, 1, 0 };//9
            int[] A = { 0, 1 };
            int[] B = { 1, 0, 0, 0 };
            int[] C = { 1, 0, 1, 0 };
            int[] D = { 1, 0, 0 };
            int[] E = { 0 };
            int[] F = { 0, 0, 1, 0 };
            int[] G = { 1, 1, 0 };
            int[] H = { 0, 0, 0, 0 };
            int[] I = { 0, 0 };
            int[] J = { 0, 1, 1, 1 };
            int[] K = { 1, 0, 1 };
            int[] L = { 0, 1, 0, 0 };
            int[] M = { 1, 1 };
            int[] N = { 1, 0 };
            int[] O = { 1, 1, 1 };
            int[] P = { 0, 1, 1, 0 };
            int[] Q = { 1, 1, 0, 1 };
            int[] R = { 0, 1, 0 };
            int[] S = { 0, 0, 0 };
            int[] T = { 1 };
            int[] U = { 0, 0, 1 };
            int[] V = { 0, 0, 0, 1 };
            int[] W = { 0, 1, 1 };
            int[] X = { 1, 0, 0, 1 };
            int[] Y = { 1, 0, 1, 1 };
            int[] Z = { 1, 1, 0, 0 };
            int[] point = { 0, 1, 0, 1, 0, 1 };
            int[] comma = { 1, 1, 0, 0, 1, 1 };
            int[] colon = { 1, 1, 1, 0, 0, 0 };
            int[] semicolon = { 1, 0, 1, 0, 1, 0 };
            int[] question = { 0, 0, 1, 1, 0, 0 };
            int[] equal = { 1, 0, 0, 0, 1 };
            int[] apostrophe = { 0, 1, 1, 1, 1, 0 };
            int[] slash = { 1, 0, 0, 1, 0 };
            int[] exclamationmark = { 1, 0, 1, 0, 1, 1 };
            int[] dash = { 1, 0, 0, 0, 0, 1 };
            int[] quotes = { 0, 1, 0, 0, 1, 0 };
            int[] parenthesisleft = { 1, 0, 1, 1, 0 };
            int[] parenthesisright = { 1, 0, 1, 1, 0, 1 };
            int[] dollar = { 0, 0, 0, 1, 0, 0, 1 };
            int[] and = { 0, 1, 0, 0, 0 };
            int[] at = { 0, 1, 1, 0, 1, 0 };

            // Dictionary.Add throws on a key already present, so a second call to
            // setCodeDictionary fails here and this method can succeed only once per process.
            EnDictionary.Add("0", zero);
            EnDictionary.Add("1", one);
            EnDictionary.Add("2", two);
            EnDictionary.Add("3", three);
            EnDictionary.Add("4", four);
            EnDictionary.Add("5", five);
            EnDictionary.Add("6", six);
            EnDictionary.Add("7", seven);
            EnDictionary.Add("8", eight);
            EnDictionary.Add("9", nine);
            EnDictionary.Add("A", A);
            EnDictionary.Add("B", B);
            EnDictionary.Add("C", C);
            EnDictionary.Add("D", D);
            EnDictionary.Add("E", E);
            EnDictionary.Add("F", F);
            EnDictionary.Add("G", G);
            EnDictionary.Add("H", H);
            EnDictionary.Add("I", I);
            EnDictionary.Add("J", J);
            EnDictionary.Add("K", K);
            EnDictionary.Add("L", L);
            EnDictionary.Add("M", M);
            EnDictionary.Add("N", N);
            EnDictionary.Add("O", O);
            EnDictionary.Add("P", P);
            EnDictionary.Add("Q", Q);
            EnDictionary.Add("R", R);
            EnDictionary.Add("S", S);
            EnDictionary.Add("T", T);
            EnDictionary.Add("U", U);
            EnDictionary.Add("V", V);
            EnDictionary.Add("W", W);
            EnDictionary.Add("X", X);
            EnDictionary.Add("Y", Y);
            EnDictionary.Add("Z", Z);
            EnDictionary.Add(".", point);
            EnDictionary.Add(":", colon);
            EnDictionary.Add(",", comma);
            EnDictionary.Add(";", semicolon);
            EnDictionary.Add("?", question);
            EnDictionary.Add("=", equal);
            EnDictionary.Add("'", apostrophe);
            EnDictionary.Add("/", slash);
            EnDictionary.Add("!", exclamationmark);
            EnDictionary.Add("-", dash);
            EnDictionary.Add("\"", quotes);
            EnDictionary.Add("(", parenthesisleft);
            EnDictionary.Add(")", parenthesisright);
            EnDictionary.Add("$", dollar);
            EnDictionary.Add("&", and);
            EnDictionary.Add("@", at);

            //set CnDictionary
            setCnCodeDictionary();
        }

        //设置汉字编码字典
        private static void setCnCodeDictionary()
        {
            //读取编码文件中的编码数据
            string content = readCode();

            // Finds the end of the leading comment block, and the +3 keeps "-->" inside the slice
            // so the whole block is cut away. If "-->" is absent, index becomes 2 and the
            // Substring(4, ...) below throws, so the file must start with such a block.
            int index = content.IndexOf("-->") + 3;
            String comment = content.Substring(0, index);
            // Replace removes every occurrence of this text, not only the leading one.
            content = content.Replace(comment, "");
            // Drops the "<!--" before and the "-->" after the comment and keeps the rest as the
            // version text.
            comment = comment.Substring(4, comment.Length - 7);
            CodeVersion = comment;

            // One Replace already removes all spaces, so the loop body runs at most once.
            while (content.IndexOf(" ") != -1)
            {
                content = content.Replace(" ", "");
            }

            // Each pass consumes one five-character record, and a trailing remainder of four
            // characters or fewer is ignored.
            while (content.Length > 4)
            {
                string[] codes = new string[4];
                string record = content.Substring(0, 5);
                // Replace strips every copy of the record, so identical records are removed
                // together and Add sees them once. A different record starting with the same
                // character would still make Add throw.
                content = content.Replace(record, "");
                string key = record.Substring(0, 1);
                // For example, the record "a1234" gives key "a" and codes {"1","2","3","4"}.
                for (int j = 1; j < 5; j++)
                {
                    codes[j - 1] = record.Substring(j, 1);
                }

                CnDictionary.Add(key, codes);
            }
        }

        
        //读取编码文件中的编码数据到字符串中
        private static String readCode()
        {
            StringBuilder content = new StringBuilder();
            // FileMode.Open throws if KeyCode.ini is not found in the startup folder.
            using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                using (StreamReader streamReader = new StreamReader(fileStream, Encoding.UTF8))
                {
                    while (!streamReader.EndOfStream)
                    {
                        // ReadLine drops line breaks, so lines are joined with nothing between
                        // them and a record may span two lines of the file.
                        content.Append(streamReader.ReadLine());
                    }
                }
            }
            return content.ToString();
        }

    }
}
