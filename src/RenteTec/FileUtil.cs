/*
 * Reads a whole text file as UTF-8 and returns its lines joined with no separators, so line breaks
 * are lost.
 */
using System.IO;
using System.Reflection.Emit;
using System.Text;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace RenteTec
{
    public class FileUtil
    {
        public FileUtil()
        {
            
        }

        
        public static string loadFile(string path)
        {
            using (StreamReader streamReader=new StreamReader(path,Encoding.UTF8))
            {
                StringBuilder sb=new StringBuilder();
                string nextline;
                // ReadLine returns null at the end of the file, so an empty file yields an empty
                // string. The using block closes the reader even when reading throws.
                while ((nextline=streamReader.ReadLine())!=null)
                {
                    sb.Append(nextline);
                }
                return sb.ToString();
            }
        }
        
        
        
        
        
    }
}
