/*
 * Holds a polygon as two jagged arrays of points and computes its area. Filling_coordArray turns
 * text lines of degrees, minutes and seconds into decimal degrees in coordArray.
 * Converting_Long_Lat_to_UTM then projects each point into coordUTM and also writes the pairs to a
 * text file. CalculatingPolygoArea and CalculatingPolygoAreaUTM apply the same shoelace formula to
 * either array, so the UTM area needs filling and conversion first. User messages follow
 * BiomassUtilities.Lng.
 */
using System;
using System.IO;
using System.Diagnostics; //For Debug
using System.Windows.Forms;

namespace BRIDATIX {

class PolygonArea : IDisposable
{

	/// <summary>
	/// One row per point in decimal degrees; the conversion reads index 0 as longitude and index 1
	/// as latitude.
	/// </summary>
	public double[][] coordArray;
	/// <summary>
	/// Projected points with easting at index 0 and northing at index 1, in the units of the
	/// semi-major axis passed to the conversion.
	/// </summary>
	public double[][] coordUTM;

#region Public Constructors

	/// <summary>
	/// Both arrays start null, so both area methods return 0 until a fill has run.
	/// </summary>
	public PolygonArea() 
		: base()
	{
		this.coordArray = null;
		this.coordUTM = null;
	}

#endregion

#region Private Methods

	private void ReleaseResources()
	{
	}

#endregion

#region Public Methods

	public double[][] getcoordArray()
	{
		return this.coordArray;
	}

	/// <summary>
	/// Shoelace formula. previousIndex starts at the last point so the closing edge back to the
	/// first point is counted. For the square (0,0),(1,0),(1,1),(0,1) the terms are 0, 0, 1 and 1,
	/// so the sum is 2 and the area is 1. Math.Abs makes the winding direction irrelevant. A null
	/// or empty array gives 0, and the result is in squared degrees.
	/// </summary>
	public double CalculatingPolygoArea()
	{
		double sum = 0;
		double[][] points = this.coordArray;
		if (points != null)
		{
			int previousIndex = points.Length - 1;
			for (int i = 0; i < points.Length; i++)
			{
				double[] current = points[i];
				double[] previous = points[previousIndex];
				sum = (previous[0] * current[1]) - (previous[1] * current[0]) + sum;
				previousIndex = i;
			}
			return Math.Abs(sum * 0.5);
		}
		return 0;
	}

	/// <summary>
	/// Same formula on coordUTM. If the semi-major axis was given in metres, the result is in
	/// square metres.
	/// </summary>
	public double CalculatingPolygoAreaUTM()
	{
		double sum = 0;
		double[][] points = this.coordUTM;
		if (points != null)
		{
			int previousIndex = points.Length - 1;
			for (int i = 0; i < points.Length; i++)
			{
				double[] current = points[i];
				double[] previous = points[previousIndex];
				sum = (previous[0] * current[1]) - (previous[1] * current[0]) + sum;
				previousIndex = i;
			}
			return Math.Abs(sum * 0.5);
		}
		return 0;
	}

	/// <summary>
	/// Each line is one point. Its fields are split on tab or comma, and each field on spaces as
	/// degrees, minutes and seconds. For example, "45 30 36" gives 30 + 36/60 = 30.6 minutes, then
	/// 45 + 30.6/60 = 45.51. The first empty line ends the input, and coordArray is shrunk to the
	/// rows read so far. A line that cannot be read is reported and leaves coordArray null.
	/// </summary>
	public void Filling_coordArray(String[] tempArray)
	{
		char[] separator1 = new char[2];								
		separator1[0] = '\t';
		separator1[1] = ',';
		String[] splitedStringArray1 = new String[2];
				
		char[] separator2 = new char[1];								
		separator2[0] = ' ';					
		String[] splitedStringArray2 = new String[2];
		
		double decimalcoords = 0, degrees = 0, mins = 0, secs = 0; 
		try{
			// Sized to the full line count up front. Resize later trims it to the rows actually
			// stored.
			this.coordArray = new double[tempArray.Length][];
			if (this.coordArray != null)
			{
				int index = 0;
				for (int row = 0; row < tempArray.Length; row++)
				{
					string element = tempArray[row];
					if(element == "")
					{
						Array.Resize<double[]> (ref this.coordArray, index);			
						break;
					}

					// coords gets one slot per tab- or comma-separated field, but count advances
					// only for fields that parse. Fields made only of spaces leave their slot at
					// 0.
					splitedStringArray1 = element.Split(separator1);
					double[] coords = new double[splitedStringArray1.Length];
					int count = 0;
					for (int part = 0; part < splitedStringArray1.Length; part++)
					{
						splitedStringArray2 = splitedStringArray1[part].Split(separator2, StringSplitOptions.RemoveEmptyEntries);
						int partsCount = splitedStringArray2.Length;
						if (partsCount > 0)
						{
							// A single-part field is plain decimal degrees. When it parses it also
							// falls through to the next check, which parses it again and stores it
							// unchanged.
							if (partsCount == 1)
							{
								if (double.TryParse(splitedStringArray2[0], out degrees))
								{
									decimalcoords = degrees;
								}
								else
								{
									// This break leaves only the field loop. The store below then
									// indexes past the trimmed array, and the catch sets
									// coordArray to null.
									Array.Resize<double[]> (ref this.coordArray, index);
									break;
								}
							}
							if (double.TryParse(splitedStringArray2[0], out degrees))
							{
								if (splitedStringArray2.Length > 1)
								{
									// For example, "-78 28 0" gives mins 28, which is negated
									// because the text starts with '-'. The result is -78 - 28/60
									// = -78.4667.
									if (double.TryParse(splitedStringArray2[1], out mins))
									{
										if (splitedStringArray2.Length > 2)
										{
											if (double.TryParse(splitedStringArray2[2], out secs))
											{
												// Seconds are folded into minutes. If the seconds
												// are invalid, a message is shown and the minutes
												// are used without them.
												mins = (secs / 60) + mins;
											}
											else
											{
												if(BiomassUtilities.Lng == "English")
												{
													MessageBox.Show("Data of coordinates: X:" + splitedStringArray1[0] + " " + " - Y: " + splitedStringArray1[1] + " " + " the seconds:  " + splitedStringArray2[2] + "are not valid." + "This data is not considered for Area calculation");
												}
												if(BiomassUtilities.Lng == "Francais")
												{
													MessageBox.Show("Data of coordinates: X:" + splitedStringArray1[0] + " " + " - Y: " + splitedStringArray1[1] + " " + " le secondes:  " + splitedStringArray2[2] + " ne sont pas valides. Ces données ne sont utilisées dans le calcul de la surface");
												}
											}
										}
										// West and south degrees are negative, so their minutes are taken away.
										decimalcoords = ((splitedStringArray2[0].StartsWith("-") ? -mins : mins) / 60) + degrees;
									}
									else
									{
										if(BiomassUtilities.Lng == "English")
										{
											MessageBox.Show("Data of coordinates: X:" + splitedStringArray1[0] + " " + " - Y: " + splitedStringArray1[1] + " " + " the minutes:  " + splitedStringArray2[1] + "are not valid." + "This data is not considered for Area calculation");
										}
										if(BiomassUtilities.Lng == "Francais")
										{
											MessageBox.Show("Data of coordinates: X:" + splitedStringArray1[0] + " " + " - Y: " + splitedStringArray1[1] + " " + " le minutes:  " + splitedStringArray2[1] + " ne sont pas valides. Ces données ne sont utilisées dans le calcul de la surface");
										}
										// Invalid minutes are reported and only the degrees are
										// kept.
										decimalcoords = degrees;
									}
								}
								coords[count] = decimalcoords;
								count++;
							}
							else
							{
								if(BiomassUtilities.Lng == "English")
								{
									MessageBox.Show("Data of coordinates: X:" + splitedStringArray1[0] + " " + " - Y: " + splitedStringArray1[1] + " " + " the minutes:  " + splitedStringArray2[1] + "are not valid." + "This data is not considered for Area calculation");
								}
								if(BiomassUtilities.Lng == "Francais")
								{
									MessageBox.Show("Data of coordinates: X:" + splitedStringArray1[0] + " " + " - Y: " + splitedStringArray1[1] + " " + " le minutes:  " + splitedStringArray2[1] + " ne sont pas valides. Ces données ne sont utilisées dans le calcul de la surface");
								}
								// An unparseable degrees part ends the row the same way as above,
								// so coordArray ends up null.
								Array.Resize<double[]> (ref this.coordArray, index);
								break;
							}
						}
					}

					// Rows are stored in order under index, so index always counts the rows kept
					// so far.
					coordArray[index] = coords;
					index++;
				}
			}

		}catch(IndexOutOfRangeException ex){
			Debug.WriteLine(ex.Message);
			// On any failure no partial result is left behind.
			this.coordArray = null;
			if(BiomassUtilities.Lng == "English")
			{
				MessageBox.Show("Error on method  of loading of coordinates. Assurez vous de correct format des données entrées. Erreur:   " + ex.Message );
			}
			if(BiomassUtilities.Lng == "Francais")
			{
				MessageBox.Show("Erreur sur la méthode de chargement des coordonnées. Make sure the correct data format entries. Erreur:   " + ex.Message );
			}
		}
		catch(Exception ex){
			Debug.WriteLine(ex.Message);
			this.coordArray = null;
			if(BiomassUtilities.Lng == "English")
			{
				MessageBox.Show("Error on method  of loading of coordinates. Erreur:      " + ex.Message );
			}
			if(BiomassUtilities.Lng == "Francais")
			{
				MessageBox.Show("Erreur sur la méthode de chargement des coordonnées. Erreur:        " + ex.Message );
			}
		}
	}

	/// <summary>
	/// Floors to whole degrees, moves the origin to -180, removes the offset within the 6-degree
	/// zone and adds 3 to reach the zone's central meridian. For example, 2.35 gives 2 - (182 % 6 =
	/// 2) + 3 = 3.
	/// </summary>
	public double getUTM_meridien_refe(double longitude)
	{
		return (int)Math.Floor(longitude) - (((int)Math.Floor(longitude) + 180) % 6) + 3; //-78,4664 gives -79 - (((-79+180) %6)) +3 = -81
	}


	/// <summary>
	/// Transverse Mercator series with scale factor k0 = 0.9996. Each point uses the central
	/// meridian of its own zone, and 500000 is added to the easting. No offset is added to the
	/// northing, so southern latitudes give negative values. The output units follow semiMajorAxis.
	/// </summary>
	public void Converting_Long_Lat_to_UTM(double semiMajorAxis, double flattening)
	{
        StreamWriter sw = null;
        
        string fichier1;
        double lat, e2, eccentricity, t, c, m, long_meridien_refe;
        double[] tempCoord;
        double longg, meridianArc;
        double Meter_decalage = 500000;
        int J = 0, I = 1;

        double k0 = 0.9996;

		try {
			fichier1 = @"textFilling_coordUTM.txt";
			// Relative path, so the file lands in the current working directory and is overwritten
			// on each call.
			sw = new StreamWriter(fichier1);   // Create the source file
			try {
				if (this.coordArray != null)
			    {
					if(this.coordUTM != null) 
					{
						this.coordUTM = null;
					}
					if (this.coordUTM == null)
					{
						// Replaced with a fresh array sized to coordArray. If coordArray is null,
						// coordUTM is left as it was.
						this.coordUTM = new double[this.coordArray.Length][];
					    
						if (this.coordUTM != null)
						{
					        // 2f - f² is the eccentricity squared.
					        e2 = (flattening * 2) - Math.Pow(flattening, 2);
					        // Only odd powers are derived from this; the series below uses e², e⁴
					        // and e⁶.
					        eccentricity = Math.Sqrt(e2);

							for (int i = 0; (i < (this.coordArray.Length)); i++)
							{
	      						longg = coordArray[i][J]; // E?
	      						long_meridien_refe = getUTM_meridien_refe(longitude: longg);

	      						longg = longg *  (Math.PI/180);
	      						long_meridien_refe = long_meridien_refe *  (Math.PI/180);
	      			
								lat = coordArray[i][I];
								lat = lat * (Math.PI/180);
								// t is the longitude offset from the central meridian scaled by
								// cos(lat), in radians. c is e'² cos² lat, with e'² = e²/(1 - e²),
								// and m is tan² lat.
								t = Math.Cos(lat) * (longg - long_meridien_refe);
								c = Math.Pow(Math.Cos(lat), 2) * (e2 / (1 - e2));
								m = Math.Pow(Math.Tan(lat), 2);
								// These steps build the meridian arc from the equator as a series
								// in e², e⁴ and e⁶. The arc is still divided by the semi-major
								// axis here and is scaled further down.
								double equation1 = 1 - (e2 * 0.25) - (Math.Pow(eccentricity, 4) * 3 / 64);
								double equation2 = equation1 - (Math.Pow(eccentricity, 6) * 5 / 256);
								double equation3 = (Math.Pow(eccentricity, 4) * 3 / 32) + (e2 * 3 / 8);
								double equation4 = (Math.Pow(eccentricity, 6) * 45 / 1024) + equation3;
								double equation5 = equation2 * lat;
								double equation6 = (equation5 - (Math.Sin(lat * 2) * equation4));
								double equation7 = Math.Pow(eccentricity, 4) * 15 / 256;
								double equation8 = (Math.Pow(eccentricity, 6) * 45 / 1024) + equation7;
								double equation9 = (Math.Sin(lat*4) * equation8) + equation6;
								double equation10 = equation9 - (Math.Sin(lat * 6) * (Math.Pow(eccentricity, 6) * 35 / 3072));
								meridianArc = equation10;
								// Ratio of the prime-vertical radius of curvature to the
								// semi-major axis at this latitude.
								double equation11 = 1 / Math.Sqrt(1 - (Math.Pow(Math.Sin(lat), 2) * e2));
							    double equation12 = Math.Pow(m, 2) + (5 - (m * 18));
							    double equation13 = (Math.Pow(t, 5) / 120 * equation12);
								// The scale factor k0 times the semi-major axis scales both
								// coordinates.
								double scaledAxis = k0 * semiMajorAxis;
								// Easting series in t, t³ and t⁵, scaled by k0 times the
								// semi-major axis and the radius ratio.
								double xx1 = ((Math.Pow(t, 3) / 6 * (1 - m + c) + t) + equation13) * (scaledAxis * equation11);
					            double xx = xx1 + Meter_decalage; //500000 
								double equation20 = (Math.Pow(c, 2) * 4) + (5 - m - (c * 9));
								double equation21 = (Math.Pow(t, 4) / 24 * equation20);
							    double equation40 = Math.Pow(t, 2) * 0.5 + equation21;
							    double equation50 = Math.Pow(m, 2) + (61 - (m * 58));				            
					            double equation60 = (Math.Pow(t, 6 )/ 720) * equation50 + equation40;
					            double yy1 = Math.Tan(lat) * equation11 * equation60 + meridianArc;
								// The northing series and the meridian arc are scaled together in
								// one step.
								double YY2 = yy1 * scaledAxis;
							    tempCoord = new double[2];
							    tempCoord[J] = xx;
								tempCoord[I] = YY2;
								this.coordUTM[i] = tempCoord;
								// One tab-separated pair per line for each converted point.
								sw.Write(Convert.ToString(xx) + '\t' + Convert.ToString(YY2) + '\n');
							}
						}
					}
				} 
			}
			finally {
			      // Closes the file even when the loop throws, before the catch below handles the
			      // error.
			      sw.Close();
			}
		}
		catch(IndexOutOfRangeException ex){
			Debug.WriteLine(ex.Message);
			if(BiomassUtilities.Lng == "English")
			{
				MessageBox.Show("Error on method  of loading of coordinates. Assurez vous de correct format des données entrées. Erreur:   " + ex.Message );
			}
			if(BiomassUtilities.Lng == "Francais")
			{
				MessageBox.Show("Erreur sur la méthode de chargement des coordonnées. Make sure the correct data format entries. Erreur:   " + ex.Message );
			}
		}
	}

    /// <summary>
    /// Writes the first two entries of each row, tab-separated, to a file in the working directory.
    /// Rows shorter than two entries throw and are reported by the catch.
    /// </summary>
    public void Printing_coordArray()
	{	
		try{

				StreamWriter sw = new StreamWriter(@"textplantDataDic.txt");   // Create the source fil
				try {
					if (this.coordArray != null)
					{
				        for (int i = 0; (i < this.coordArray.Length); i++)
				        {
							sw.Write(Convert.ToString(this.coordArray[i][0]));
							sw.Write('\t');
							sw.Write(Convert.ToString(this.coordArray[i][1]));
							sw.Write('\n');
						}

					}
				}
				finally {
			      sw.Close();
				}

		}catch(Exception ex){
			Debug.WriteLine(ex.Message);
			MessageBox.Show("error: PolygonArea::Printing_coordArray():   " + ex.Message );
		}
	}

#endregion

#region IDisposable Members

	protected virtual void Dispose(bool disposing)
	{
	}

	/// <summary>
	/// Runs the dispose pattern with disposing true and then skips finalization.
	/// </summary>
	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}

#endregion
}
}
