using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;   // must add because we will use LINQ2XML
using System.Xml;   // for normal Xml 

namespace LINQ2XML_pro
{
    class Program
    {
        public delegate string MyDelegate(int index);
        // read and try with different array 
        public static string ReturnName(int index)
        {
            string[] MyList = { "Velvalor", "Boris", "Anton", "Cyril" };
            // Any index outside 0 to 3 throws IndexOutOfRangeException. The array is rebuilt on
            // every call, so callers never share it.
            return MyList[index];
        }

        /// <summary>
        /// This static field is set before Main runs, so SDelegate is ready at its first use.
        /// </summary>
        static MyDelegate SDelegate = new MyDelegate(ReturnName);
        static void Main(string[] args)
        {
            // output will be the second name 
            Console.WriteLine(SDelegate(1));

            // 1 **** using DOM  with System.xml with tradional Dom strategy 
            XmlDocument document = new XmlDocument(); // parent element 
            XmlElement bookParticipantNode;
            XmlAttribute typeAttribute;
            XmlElement firstName;
            XmlElement lastName;

            // Actions we will see in time and methods in XDocument 
            XmlElement rootNode = document.CreateElement("BookParticipants"); // root 
            // An XmlDocument accepts only one document element, and appending a second root would
            // throw.
            document.AppendChild(rootNode);

            // create a BookParticppant
            bookParticipantNode = document.CreateElement("BookParticipant");
            typeAttribute = document.CreateAttribute("type");
            typeAttribute.InnerText = "Author"; // our attribute will be author 
            // The attribute belongs to this document but only shows up in the output once it is
            // appended to an element.
            bookParticipantNode.Attributes.Append(typeAttribute);

            firstName = document.CreateElement("FirstName");
            firstName.InnerText = "Joe";
            bookParticipantNode.AppendChild(firstName);

            lastName = document.CreateElement("LastName");
            lastName.InnerText = "Rattz";
            bookParticipantNode.AppendChild(lastName);

            // Appending the node before reassigning bookParticipantNode matters. Reassigning only
            // rebinds the variable and leaves the attached node in the tree.
            rootNode.AppendChild(bookParticipantNode);

            // Create the second BookParticpant
            bookParticipantNode = document.CreateElement("BookParticipant");
            typeAttribute = document.CreateAttribute("type");
            typeAttribute.InnerText = "Editor";
            bookParticipantNode.Attributes.Append(typeAttribute);

            firstName = document.CreateElement("FirstName");
            firstName.InnerText = "Ewan";
            bookParticipantNode.AppendChild(firstName);

            lastName = document.CreateElement("LastName");
            lastName.InnerText = "Buckingham";
            bookParticipantNode.AppendChild(lastName);

            rootNode.AppendChild(bookParticipantNode);

            // Loading elements in document 
            XmlNodeList bookParticipantNodes;
            // The XPath runs from the document node and matches only the participant whose type is
            // "Author", here Joe Rattz.
            bookParticipantNodes =
                document.SelectNodes("BookParticipants/BookParticipant[@type=\"Author\"]");

            // OuterXml writes the whole tree on one line with no indentation.
            Console.WriteLine(document.OuterXml);

            // save  
            document.Save("E:\\DOMfile.xml");









            //------------------------Creating Our first dom false method 
            // space A --------------------------------------------- Sum times of methods 
            // To create an object model representing our XML, each element is initialized as an XElement
            XName RootElement = "BookParticipants";
            

            // The first child element of us is a BookParticpant element containing the attributes and subelements
            // To create attributes, we use XAttribuite
            // To create subelements, we use XElement

            XElement oBookParticipants =
                   new XElement(RootElement,
                       new XElement("BookParticipant",
                           new XAttribute("type", "Author"),
                           new XElement("FirstName", "Joe"),
                           new XElement("LastName", "Rattz")
                           ),
                           new XElement("BookParticipant",
                           new XAttribute("type", "Editor"),
                           new XElement("FirstName", "Ewan"),
                           new XElement("LastName", "Buckingham")))
                           ;
            // The resulting XML is converted to a string using the ToString() method
            Console.WriteLine(oBookParticipants.ToString());
            //------------------------Creating Our first dom false method


            //------------------------Creating Our second dom false method 

            XElement oAuthor = new XElement("Author", "Velvalor");

            // Value returns the element's concatenated text, "Velvalor", without tags.
            Console.WriteLine(oAuthor.Value);
            //------------------------Creating Our second dom false method


            //----------------------   Represent Streaming elements in LINQ With True Streming        and another false version 
            XmlDocument docInstance = new XmlDocument();
            // CreateElement gives a node owned by docInstance but not yet inserted into it.
            XmlElement element = docInstance.CreateElement("BookParticipant");

            // space B --------------------------------------------- Sum times of methods 
            // this another false version 
            XElement testData = new XElement("BookParticipant");
            string[] strings = { "M.Velvalor", "Golden Man", "Victor_807", "Cyril(music man)"};
            XElement root = new XElement("OurGroup", 
            strings.Select(n => new XElement("Name", n)) 
            );

            // add more one 
            strings[3] = "Jo_Miller";
            // XElement enumerates the Select when it is constructed, so this prints whatever each
            // name was at that moment. Later changes to strings never reach root, which holds its
            // own Name elements.
            Console.WriteLine(root);




            // here true streaming 
            XStreamingElement rootInstance =
                     new XStreamingElement("OurGroup",
                         from n in strings
                         select new XElement("Name", n));
            // add more one 
            strings[3] = "Jo_Miller";
            // XStreamingElement keeps the query unevaluated and runs it only when written out
            // here. It therefore reads strings as they are now, with the fourth name already
            // "Jo_Miller".
            Console.WriteLine(rootInstance);
            //----------------------   Represent Streaming elements in LINQ With True Streming        and another false version 


            // you can Recreate   the rss with xdocument not xml doc then save 
            // where our timeNow = DateTime.Now.ToUniversalTime()
            // to make GUID unique Guid.NewGuid()

            // In XElement constructor, you need to pass elements and then the sub-elements. In the above code snippet, the channel node is first constructed 
            // in its entirety and is passed to the constructor of the rss element.

            // 1-  XML declaration (it is written at the beginning of the XML and contains the details of the XML version, encoding and standalone).
            XDeclaration declaration = new XDeclaration("1.0", "utf-8", "yes");

            // 2-  add comment 
            // comment on rss file 
            // 3- the rss node (the root node)
            // 4- all child nodes that are necessary (title, link, item. Etc)
            // 5-  the channel node where all the item nodes are found underneath 





            // So, we literally linq2 elements toxml documents 

             XDocument feed =
                      new XDocument(declaration, // xml version and encoding 
                         new XComment("Sample RSS Feed"), // comment on rss file 
                         new XElement("rss", // rss node root node
                                new XAttribute("version", "2.0"), 
                                // child elements channel
                             new XElement("channel",
                             // child elements title , description ...
                                new XElement("title", "RSS Channel Title"),
                                new XElement("description", "RSS Channel Description."),
                                new XElement("link", "http://aspiring-technology.com"),
   
                                // first item 
                                    new XElement("item",
                                        new XElement("title", "First article title"),
                                        new XElement("description", "First Article Description"),
                                        new XElement("pubDate", DateTime.Now.ToUniversalTime()),
                                        new XElement("guid", Guid.NewGuid())
                                    ),//   second item 
                                    new XElement("item",
                                        new XElement("title", "Second article title"),
                                        new XElement("description", "Second Article Description"),
                                        new XElement("pubDate", DateTime.Now.ToUniversalTime()),
                                        new XElement("guid", Guid.NewGuid())
                                    )
                                )
                                )
                            );

            // saving this file in our file also exits  
            feed.Save(@"E:\file.xml", SaveOptions.DisableFormatting);


            /// Loading LINQ to xml

            // if you have another Saved as TestFile.xml 
            // Reading a specific file for example Tutorial element 
            XDocument feed2 = XDocument.Load("TestFile.xml"); 
            // then read then the file now on loaded in xml 
            // Selecting parent elements and mapping it in a list , of course you can read the method from the code , but not work on it 
            // you can use index 

            // Tell the system  - " i will use expression lamda in the beginning for generic type Value   "

            // now i will parse or map a list <Tutorial>on each element in tutorial 
            // contain Author Title and date 
            var tutorials =   feed2.Descendants("Tutorial").Select(tutorial => new Tutorial
                  {
                      
                      Author = tutorial.Element("Author").Value,
                      Title = tutorial.Element("Title").Value,
                      Date = DateTime.Parse(tutorial.Element("Date").Value)
                  }).ToList(); // you have to have ToList() so to push it in our list 

            // easy just print all list we have created 
            var elements = tutorials.ToArray();

            // elements is a copy of tutorials, so the two share Count and the index stays in
            // range.
            for (int i = 0; i < tutorials.Count; i++) // you can use foreach too just change numbers with let inside 
            {
                // The pieces are joined with no separator, and Date prints in the current
                // culture's format.
                Console.WriteLine(elements[i].Author + elements[i].Title + elements[i].Date);
            }
            

            // Mapping parent elements ( data )  with anonymulse types and not lists like the pervious one 
            var AnonymuousList = feed2.Descendants("Tutorial").Select(tutorial => new
              {  // here no ToList(), so the sequence stays lazy 
                 
                  Author = tutorial.Element("Author").Value,
                  Title = tutorial.Element("Title").Value,
                  Date = tutorial.Element("Date").Value
              });

            // example to pick or filter and map jusrt on what we want not all or all in * 
           
                var tutorials1 = feed2.Descendants("Tutorial").Where(tutorial =>
                    tutorial.Element("Author").Value == "The Tallest").Select(tutorial => new Tutorial
                {
                    Author = tutorial.Element("Author").Value,
                    Title = tutorial.Element("Title").Value,
                    Date = DateTime.Parse(tutorial.Element("Date").Value)
                }).ToList();



            // 39 in Arabic // Select 
             // Tell the system - " to give me boolean if i want the strings begins with " A "     "
            // this is my strings 
            string[] strArray = { "Velvalor", "Boris", "Anton", "Cyril"};
            // now if i want to give my list with boolean if begins with "A"
            // i use System.Linq and use select with boolean result 
            // for example i will have single list with boolean true only in Anton and false in all of them 
            var sel = strArray.Select(s => s.StartsWith("A"));

            
            // becuase we only have A in our list then the list will be single with type and no {} 


            // other expamples ..................... with lamda only(simple)
            foreach (var item in sel) // one bool for each name 
            {
                // sel is lazy, and StartsWith runs only here. The loop prints False, False, True,
                // False.
                Console.WriteLine(item);
            }
            

            // difference
            // other examples with delegate ..................... more advanced than the anonemous type before  

            // tell the system we have our fun. of type delegate bool(string) = > then equals my lamda 
            Func<string, bool> del = s => s.StartsWith("A");
            string[] strArray2 = { "Velvalor", "Boris", "Anton", "Cyril"};
            
            // we also will use System.Linq to use classic select just change it like variables , the result still equal 
            // notice lamda s = > more than one 
            IEnumerable<bool> sel2 = strArray2.Select(del); 
            // This prints "Anton". Single(del) throws if no name, or more than one, starts with
            // "A".
            Console.WriteLine(strArray2.Single(del)); // and display what you want to display and you can call without delegate but you need the result of the delegate
           
            
            // Difference as in the previous and Does A-Non type in var 
            // total difference they will return list and object not value of type bool 

            

            // 38 Single , SingleOrDefault , First , FirstOrDefault only one will be correct more than one give exceptions 
            string[] arrTest = { "CodeCamp2007", "CodeCamp2008", "CodeCamp2010"}; 
            // parse all list to list all but with EndsWith "your current year" 
            
            var codecampCurrent = arrTest.Where(camp => camp.EndsWith(DateTime.Now.Year.ToString()));
            // here with single 
            try
            {
                // Single throws InvalidOperationException when no camp ends with the current year.
                // The first line that throws skips the rest, and every line succeeds only in a
                // year matching exactly one suffix.
                var codecampCurrent2 = arrTest.Where(c => c.EndsWith(DateTime.Now.Year.ToString())).Single();
                // This does the same filtering as the line above, but inside one Single call.
                var codecampCurrent3 = arrTest.Single(c => c.EndsWith(DateTime.Now.Year.ToString()));
                // Select(c => c) is an identity projection, so the result matches the two lines
                // above.
                var codecampCurrent4 = arrTest.Select(c => c).Where(c => c.EndsWith(DateTime.Now.Year.ToString())).Single();
            }
            catch (InvalidOperationException ex)
            {
                // The message says whether the sequence was empty or held more than one match.
                Console.WriteLine(ex.Message);
            }
            // in 2010 all 4 will be CodeCamp2010 return as single not LIST since have select 
            // but if no camp ends with the current year, Single throws an exception 
            // to deal will false result use exteption handling 
            // or any selection of a list with bool typr (Ex :- List<bool>) or   a single bool type or list or object 
            
// 37 In Arabic Modifying XDocument
            // since is the same than the modifying xml then we just go to linq advanced in linq with arrays of list with Descendants() method 
            // Creating a document with bookauthor
            // when we excute we see the result the data has not changed 
            // to change it we use 
            // 1- add 
            // 2- add first 
            // 3- add before me 
            // 4- editlet rename 
            // 5- replace 
            // 6- remove repalce all 

            // first firstly we create document 
            var oBookParticipant = new XDocument(
                            new XElement("BookParticipants",
                                new XElement("BookParticipant",
                                    new XAttribute("type", "Author"),
                                    new XElement("FirstName", "Victor"),
                                    new XElement("LastName", "Velvalor"))));

            // 1- add a new particpant 
            XElement root2 = oBookParticipant.Element("BookParticipants");
            // Add appends after the existing child, so Victor _807 follows Victor Velvalor.
            root2.Add(new XElement("BookParticipant",
                                new XAttribute("type", "Editor"),
                                new XElement("FirstName", "Victor"),
                                new XElement("LastName", "_807")));


            // space C ---------------------------------------------------Sum times of methods 
            Console.WriteLine("xDocument With Add Method ......................");
            Console.WriteLine(oBookParticipant);
            // 2-add firs.
            XElement rt = oBookParticipant.Element("BookParticipants");
            // AddFirst puts Boris ahead of both existing participants.
            rt.AddFirst(new XElement("BookParticipant",
                                new XAttribute("type", "Editor"),
                                new XElement("FirstName", "Boris"),
                                new XElement("LastName", "Petrov")));



            Console.WriteLine("xDocument With AddFirst Method.....................");
            Console.WriteLine(oBookParticipant);

           
            // 3- Add new before the element found by first name

            XElement target = oBookParticipant.Element("BookParticipants").Elements("BookParticipant").
                      Where(e => (string)e.Element("FirstName") == "Boris").Single();
            // Single throws unless exactly one participant has FirstName "Boris". The new element
            // becomes a sibling just before Boris, so the order is Cyril, Boris, Victor Velvalor,
            // Victor _807.
            target.AddBeforeSelf(new XElement("BookParticipant",
                                new XAttribute("type",
                                  "Technical Reviewer"),
                                new XElement("FirstName", "Cyril"),
                                new XElement("LastName", "Kiki")));

            Console.WriteLine("xDocument With AddBeforeSelf Method.....................");
            Console.WriteLine(oBookParticipant);


            // 4- finding a node by first name , then update it 
            XElement newMember = oBookParticipant.Element("BookParticipants").Elements("BookParticipant").
                Single(e => (string)e.Element("FirstName") == "Boris");
            // Assigning Value replaces the element's text. Later lookups must use "New_Boris",
            // because "Boris" no longer matches anything.
            newMember.Element("FirstName").Value = "New_Boris";

            Console.WriteLine("xDocument after Update ......................");
            Console.WriteLine(oBookParticipant);

            // 5- Replace all of what inside for any element  , we used in perevious lesson ReplaceAll 
            // you can use it here with xdocument
            XElement currentElement = oBookParticipant.Element("BookParticipants").Element("BookParticipant");
            // Element returns the first BookParticipant, which after AddBeforeSelf is Cyril Kiki.
            // ReplaceAll drops its type attribute as well as its children, so only the two
            // "Replaced" elements remain.
            currentElement.ReplaceAll(new XElement("FirstName", "Replaced"),new XElement("LastName", "Replaced"));
            Console.WriteLine("xDocument after ReplaceAll ......................");
            Console.WriteLine(oBookParticipant);


            // 6- Remove who was updated 
            // Selecting element with associated conditions and removing it using Remove() method.

            XElement elementToBeRemoved = oBookParticipant.Element("BookParticipants").Elements("BookParticipant").
                      Single(e => (string)e.Element("FirstName") == "New_Boris");
            // This Single succeeds only because ReplaceAll hit Cyril and not Boris. If that first
            // element ever holds the renamed entry, no "New_Boris" is left and Single throws.
            elementToBeRemoved.Remove();
            Console.WriteLine("xDocument after Deleting ....................");
            Console.WriteLine(oBookParticipant);

            // The Remove extension copies the matched elements before detaching them, so taking
            // nodes out during the walk skips none. Every FirstName left in the tree goes, at any
            // depth.
            oBookParticipant.Descendants().Where(e => e.Name == "FirstName").Remove();
            Console.WriteLine("xDocument after Deleting 2....................");
            Console.WriteLine(oBookParticipant);
            
            // RemoveAll clears the root's attributes and child nodes but keeps the root itself, so
            // the printout shows an empty BookParticipants element.
            oBookParticipant.Element("BookParticipants").RemoveAll(); // remove all from the root element 
            Console.WriteLine("xDocument after Deleting 3....................");
            Console.WriteLine(oBookParticipant);

            
            // This blocks until a key is pressed so the console output stays visible.
            Console.ReadKey(); // end the time to see what happen with outputs  
        }
        
    }



}
