using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
namespace XMLWrite
{
    public class XMLCreate
    {
        public class Student
        {
            public string ID { get; set; }
            public string Name { get; set; }
            public string OPFContactCanDelete { get; set; }
        }

        public class MainClass
        {
            public static void Main()
            {
                // Load all lines
                string[] InputLines =
                    System.IO.File.ReadAllLines(@"D:\A.txt");

                // Convert lines into students
                List<Student> StudList = new List<Student>();
                // Every line with at least an ID and a Name becomes one Student; other lines are skipped.
                foreach (string InputLine in InputLines)
                {
                    // Split line into words
                    string[] InputWords = InputLine.Split(' ');
                    if (InputWords.Length < 2)
                        continue;

                    // Create Student objects
                    Student StudentObject = new Student { ID = InputWords[0], Name = InputWords[1] };
                    StudList.Add(StudentObject);
                }
                // The output file is truncated before writing, so the previous list is lost even
                // if serialization fails.
                using (FileStream writer = new FileStream("X:\\C.xml", FileMode.Create))
                {
                    XmlSerializer ser = new XmlSerializer(typeof(List<Student>));
                    ser.Serialize(writer, StudList);
                }

                Console.WriteLine("Done");
                // Waits for a key so the console window stays open after the message.
                Console.ReadKey();
            }
        }
    }
}
