// Stand-in for AutoCAD's Autodesk.AutoCAD.EditorInput: not AutoCAD, just what ProfileEdit calls.
// The command line is the console: a prompt is written to Console.Out, its answer read from Console.In.
using System;
using System.Collections.Generic;
using System.Globalization;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus
    {
        /// <summary>
        /// Only two of AutoCAD's statuses are here; its Error, None and Keyword never arise.
        /// </summary>
        Cancel,
        OK,
    }

    public class PromptDoubleResult
    {
        internal PromptDoubleResult(PromptStatus status, double value)
        {
            this.Status = status;
            this.Value = value;
        }

        public PromptStatus Status { get; private set; }

        public double Value { get; private set; }
    }

    public class PromptPointResult
    {
        internal PromptPointResult(PromptStatus status, Point3d value)
        {
            this.Status = status;
            this.Value = value;
        }

        public PromptStatus Status { get; private set; }

        public Point3d Value { get; private set; }
    }

    public class PromptSelectionResult
    {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value)
        {
            this.Status = status;
            this.Value = value;
        }

        public PromptStatus Status { get; private set; }

        public SelectionSet Value { get; private set; }
    }

    public class SelectionSet
    {
        private ObjectId[] ids;

        internal SelectionSet(ObjectId[] ids)
        {
            this.ids = ids;
        }

        public ObjectId[] GetObjectIds()
        {
            return this.ids;
        }
    }

    public class PromptSelectionOptions
    {
        public string MessageForAdding { get; set; }
    }

    public class SelectionFilter
    {
        private TypedValue[] values;

        public SelectionFilter(TypedValue[] value)
        {
            this.values = value;
        }

        // Type code 0 is the entity's DXF name.
        internal bool Passes(Entity entity)
        {
            // Only type code 0 is checked, and values with any other code are ignored, though
            // AutoCAD filters on many DXF codes and on operators such as -4.
            foreach (TypedValue value in this.values)
            {
                if (value.TypeCode == 0 && !string.Equals(entity.DxfName, value.Value as string, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }
    }

    public class Editor
    {
        private Database database;

        internal Editor(Database database)
        {
            this.database = database;
        }

        public void WriteMessage(string message)
        {
            Console.Write(message);
        }

        public PromptDoubleResult GetDouble(string message)
        {
            double value;
            // An answer that does not parse, including end of input, gives Cancel at once, where
            // AutoCAD asks again after invalid input.
            bool read = double.TryParse(Ask(message), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return new PromptDoubleResult(read ? PromptStatus.OK : PromptStatus.Cancel, value);
        }

        public PromptPointResult GetPoint(string message)
        {
            Point3d point;
            bool read = Point3d.TryParse(Ask(message), out point);
            return new PromptPointResult(read ? PromptStatus.OK : PromptStatus.Cancel, point);
        }

        public PromptSelectionResult GetSelection(PromptSelectionOptions options)
        {
            return this.GetSelection(options, null);
        }

        // The answer is the handles of the entities, separated by spaces.
        public PromptSelectionResult GetSelection(PromptSelectionOptions options, SelectionFilter filter)
        {
            List<ObjectId> ids = new List<ObjectId>();
            foreach (string word in (Ask(options.MessageForAdding) ?? "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int handle;
                ObjectId id = new ObjectId(int.TryParse(word, out handle) ? handle : 0);
                Entity entity = this.database.GetEntity(id);
                if (entity != null && (filter == null || filter.Passes(entity)) && !ids.Contains(id))
                {
                    ids.Add(id);
                }
            }
            return new PromptSelectionResult(ids.Count > 0 ? PromptStatus.OK : PromptStatus.Cancel, new SelectionSet(ids.ToArray()));
        }

        private static string Ask(string message)
        {
            Console.Write(message + " ");
            return Console.ReadLine();
        }
    }
}
