/*
 * Holds a diameter type label, a diameter and a height, and either shows them in a message box or
 * writes them as one tab-separated line to a writer the caller supplies.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BRIDATIX
{
    class NoeudTreeData : IDisposable
    {
        public double _Diameter;
        public double _Height;
        public string _typeDiam;

        public NoeudTreeData(string _typeDiameter, double _diameter, double _height)
        {
            _Diameter = _diameter;
            _Height = _height;
            _typeDiam = _typeDiameter;
        }

        public double Diameter
        {
            get { return _Diameter; }
            set { _Diameter = value; }
        }

        public double Height
        {
            get { return _Height; }
            set { _Height = value; }
        }

        public string typeDiam
        {
            get { return _typeDiam; }
            set { _typeDiam = value; }
        }

        public void printingNoued()
        {
            // The three values are joined with no separator, so "A", 12.5 and 3 show as "A12.53".
            MessageBox.Show(_typeDiam + Convert.ToString(_Diameter) + Convert.ToString(_Height));
        }

        /// <summary>
        /// The caller owns the writer: it is neither flushed nor closed here.
        /// </summary>
        public void printingNouedInFile(StreamWriter dataLoad)
        {
            dataLoad.Write(_typeDiam);
            dataLoad.Write('\t');
            // Convert.ToString uses the current culture, so 12.5 may be written as "12,5".
            dataLoad.Write(Convert.ToString(_Diameter));
            dataLoad.Write('\t');
            dataLoad.Write(Convert.ToString(_Height));
            dataLoad.Write('\n');
        }

        /// <summary>
        /// The body is empty, so Dispose releases nothing and only suppresses finalization.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
