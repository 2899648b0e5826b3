/*
 * Holds the data of one element of a fixed type: name, description, purpose, revolution, thickness
 * and three coordinate arrays for position, start and end. The type-only constructor gives each
 * array three zeroed entries and leaves the strings null. The copy constructor clones the arrays,
 * so a copy's coordinates can be edited without changing the source. Type cannot change after
 * construction, while every other value can be replaced.
 */
namespace ObvoZa
{
    class DBElement
    {
        DBElementType _type;
        string _name;
        string _descrption;
        double[] _position;
        /// <summary>
        /// These arrays are public fields and are also exposed through Posstart and Posend, so both
        /// routes reach the same array.
        /// </summary>
        public double[] _Posstart;
        public double[] _Posend;
        string _purpose;
        string _revolution;
        double _thikness;
        /// <summary>
        /// Throws if ele or any of its three arrays is null, since Clone is called on each one.
        /// </summary>
        public DBElement(DBElement ele)
        {
            _descrption = ele.Descrption;
            _name = ele.Name;
            _position = (double[])ele.Position.Clone();
            _Posstart = (double[])ele.Posstart.Clone();
            _Posend = (double[])ele.Posend.Clone();
            _purpose = ele.Purpose;
            _revolution = ele.Revolution;
            _thikness = ele.Thikness;
            _type = ele.Type;
        }
        public DBElement(DBElementType type)
        {
            _type = type;
            _position = new double[3];
            _Posstart = new double[3];
            _Posend = new double[3];
        }
        public DBElementType Type
        {
            get { return _type; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Descrption
        {
            get { return _descrption; }
            set { _descrption = value; }
        }

        public double[] Position
        {
            get { return _position; }
            set { _position = value; }
        }
        public string Purpose
        {
            get { return _purpose; }
            set { _purpose = value; }
        }
        public string Revolution
        {
            get { return _revolution; }
            set { _revolution = value; }
        }

        public double Thikness
        {
            get { return _thikness; }
            set { _thikness = value; }
        }

        public double[] Posstart
        {
            get { return _Posstart; }
            set { _Posstart = value; }
        }

        public double[] Posend
        {
            get { return _Posend; }
            set { _Posend = value; }
        }
    }
}
