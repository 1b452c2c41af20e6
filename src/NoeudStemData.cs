using System;
using System.IO;

#pragma warning disable 

namespace BRIDATIX
{
    /// <summary>
    /// One stem record of diameter and height, ordered by diameter then height.
    /// </summary>
    internal class NoeudStemData: IDisposable
    {
        
      
           
        public double _Diameter;
        public double _Height;
        
        public NoeudStemData(double diameter, double height)
        {
          
            _Diameter = diameter;
            _Height = height;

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

        /// <summary>
        /// Comparison delegate for sorting: null sorts before any record, two nulls are equal.
        /// </summary>
        public static int CompareStemByDiameter(NoeudStemData x, NoeudStemData y)
        {

            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // If y is null, x is greater.
                if (y == null)
                {
                    return 1;
                }
                else
                {
                    // Compare by diameter first, then by height.

                    int retval = x._Diameter.CompareTo(y._Diameter);
                    // Height only breaks ties, so (10, 5) sorts before (10, 7) and (10, 7) before
                    // (12, 1).
                    if (retval != 0)
                    {
                        return retval;
                    }
                    else
                    {

                        // Double.CompareTo places NaN before every number, so NaN values sort
                        // first and the order stays consistent.
                        return x._Height.CompareTo(y._Height);
                    }

                }

            }



        }

        public string DisplayNoued()
        {
            // Convert.ToString uses the current culture, so the decimal separator may be a comma
            // under a French locale.
            return (Convert.ToString(_Diameter) + "  -   " + Convert.ToString(_Height));
        }
        
      /// <summary>
      /// This method prints the diameter and the height in a text file
      /// </summary>
      /// <param name="dataLoad"></param>
        public void printingNouedInFile(StreamWriter dataLoad)
        {
            // Write a string to the file.
                    // Tab-separated with a bare newline; the caller owns the writer and must flush
                    // or close it.
                    dataLoad.Write(Convert.ToString(_Diameter));
                dataLoad.Write('\t');
                    dataLoad.Write(Convert.ToString(_Height));
                dataLoad.Write('\n');
                
           }

        

            /// <summary>
            /// Nothing to release; the disposal pattern is kept only so the class can be used in a
            /// using block.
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
