// Stand-in for AutoCAD's Autodesk.AutoCAD.ApplicationServices: not AutoCAD, just what ProfileEdit and the example call.
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        private static DocumentCollection documentManager = new DocumentCollection();

        public static DocumentCollection DocumentManager
        {
            get { return documentManager; }
        }

        // An alert is a line on the command line.
        public static void ShowAlertDialog(string message)
        {
            Console.WriteLine(message);
        }

        public static DialogResult ShowModalDialog(Form formToShow)
        {
            return formToShow.ShowDialog();
        }
    }

    public class DocumentCollection
    {
        internal DocumentCollection()
        {
            this.MdiActiveDocument = new Document(new Database());
        }

        public Document MdiActiveDocument { get; private set; }

        // Reads the drawing file and makes it the active document.
        public Document Open(string fileName)
        {
            this.MdiActiveDocument = new Document(new Database(fileName));
            return this.MdiActiveDocument;
        }
    }

    public class Document
    {
        internal Document(Database database)
        {
            this.Database = database;
            this.Editor = new Editor(database);
        }

        public Database Database { get; private set; }

        public Editor Editor { get; private set; }
    }
}
