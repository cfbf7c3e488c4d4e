/*
 * Builds a DataSet2 with one booksheft row per command-line argument and prints every shelf's 编号
 * and name. It then looks up the shelf numbered 0, removes it, and writes the set to XML text with
 * XmlSerializer. Finally it reads that text back into a new instance and prints the rows that came
 * back.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace 个人图书管理
{
    /// <summary>
    /// Adds each command-line argument as a shelf, lists, finds and removes one, and reads the set
    /// back through XmlSerializer.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: dotnet run --project example -- 书架名 [书架名 ...]");
                return 1;
            }
            DataSet2 ds = new DataSet2();
            foreach (string name in args)
            {
                ds.booksheft.AddbooksheftRow(name);
            }
            Print("shelves:", ds);

            // Numbers start at 0, so with at least one argument the first shelf added has 编号 0 and
            // found is not null.
            DataSet2.booksheftRow found = ds.booksheft.FindBy编号(0);
            Console.WriteLine("found 0: " + found.SheftName);
            ds.booksheft.RemovebooksheftRow(found);
            Console.WriteLine("removed 0");

            XmlSerializer serializer = new XmlSerializer(typeof(DataSet2));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, ds);
            // The copy read back should list every shelf except the removed one, each keeping its
            // number.
            DataSet2 back = (DataSet2)serializer.Deserialize(new StringReader(writer.ToString()));
            Print("read back:", back);
            return 0;
        }

        private static void Print(string title, DataSet2 ds)
        {
            Console.WriteLine(title);
            foreach (DataSet2.booksheftRow row in ds.booksheft)
            {
                Console.WriteLine(row.编号 + " " + row.SheftName);
            }
        }
    }
}
