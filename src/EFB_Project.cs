/*
 * Holds a survey project in memory, reads and writes it as one sectioned text file or as separate
 * OBS, CTL and XYZ files, and exchanges its points with LandXML. Load is the single text parser:
 * each text format goes through it with a preset section, and the writers produce the same
 * whitespace-separated lines it reads back. Points are kept in two lists, control points and other
 * points, and observations are grouped into chains that each start from a seed name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace _Common.Survey.PELTELIN
{
	internal class EFB_Point
	{
		internal string Name = "";
		internal double X, Y, Z;

		/// <summary>
		/// The point's CTL / XYZ line: Name X Y Z.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}", Name, X, Y, Z);
		}
	}

	internal class EFB_Observation
	{
		internal string From, To;
		internal double HorizontalAngle, ZenithAngle, SlopeDistance;

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4}", From, To, HorizontalAngle, ZenithAngle, SlopeDistance);
		}
	}

	internal class EFB_Chain
	{
		internal string Seed;
		internal List<EFB_Observation> Observations = new List<EFB_Observation>();
	}

	internal class EFB_Project
	{
		#region Variables

		internal List<EFB_Chain> Chains = new List<EFB_Chain>();
		internal List<EFB_Point> ControlPoints = new List<EFB_Point>();
		internal List<EFB_Point> Points = new List<EFB_Point>();

		static readonly XNamespace LandXML = "http://www.landxml.org/schema/LandXML-1.2";

		#endregion
		#region Text Files

		/// <summary>
		/// Reads a project (.efb) file, or with section "[OBS]", "[CTL]" or "[XYZ]" a file of that format alone.
		/// </summary>
		internal static EFB_Project Load(string path, string section = null)
		{
			EFB_Project project = new EFB_Project();
			int number = 0;
			foreach (string line in File.ReadAllLines(path))
			{
				number++;
				// A null separator splits on any whitespace, and empty entries are dropped, so
				// runs of spaces or tabs count as one separator; blank lines are skipped but still
				// counted in number.
				string[] f = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (f.Length == 0) continue;
				// Any single token starting with "[" switches the section and overrides the
				// section passed in, so any later line under a header other than the three known
				// ones fails.
				if (f.Length == 1 && f[0].StartsWith("["))
				{
					section = f[0];
					continue;
				}
				try
				{
					if (section == "[OBS]" && f.Length == 2 && f[0] == "CHAIN") project.Chains.Add(new EFB_Chain { Seed = f[1] });
					else if (section == "[OBS]" && f.Length == 5) project.Chains[project.Chains.Count - 1].Observations.Add(new EFB_Observation { From = f[0], To = f[1], HorizontalAngle = Number(f[2]), ZenithAngle = Number(f[3]), SlopeDistance = Number(f[4]) });
					else if ((section == "[CTL]" || section == "[XYZ]") && f.Length == 4) (section == "[CTL]" ? project.ControlPoints : project.Points).Add(new EFB_Point { Name = f[0], X = Number(f[1]), Y = Number(f[2]), Z = Number(f[3]) });
					else throw new FormatException();
				}
				catch (Exception)
				{
					// Every failure, whether a parse error, a wrong field count or that index, is
					// rethrown as one FormatException naming the file, the 1-based line number and
					// the trimmed text.
					throw new FormatException(string.Format("{0}: bad line {1}: {2}", Path.GetFileName(path), number, line.Trim()));
				}
			}
			return project;
		}

		static double Number(string s)
		{
			// Invariant culture makes "5.5" read the same under any system locale;
			// NumberStyles.Float allows a sign, an exponent and surrounding spaces, but no
			// thousands separators.
			return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		internal static List<EFB_Point> ReadPoints(string path)
		{
			// Presetting the section makes a header-less point file load as control points, and
			// both CTL and XYZ files are read through this.
			return Load(path, "[CTL]").ControlPoints;
		}

		/// <summary>
		/// Lazily yields each chain as a "CHAIN seed" line followed by its observations, which is
		/// the order Load expects.
		/// </summary>
		internal IEnumerable<string> ObsLines()
		{
			foreach (EFB_Chain chain in Chains)
			{
				yield return "CHAIN " + chain.Seed;
				foreach (EFB_Observation observation in chain.Observations) yield return observation.ToString();
			}
		}

		internal static void WritePoints(string path, List<EFB_Point> points)
		{
			File.WriteAllLines(path, points.Select(p => p.ToString()));
		}

		internal EFB_Project Save(string path)
		{
			// The three headers are written even when their lists are empty, so a new project is
			// exactly [OBS], [CTL], [XYZ]; returning this lets the call serve as the
			// project-making step in SetProject.
			File.WriteAllLines(path, new[] { "[OBS]" }.Concat(ObsLines()).Concat(new[] { "[CTL]" }).Concat(ControlPoints.Select(p => p.ToString())).Concat(new[] { "[XYZ]" }).Concat(Points.Select(p => p.ToString())));
			return this;
		}

		/// <summary>
		/// The file's points go into points: a point of the same name gets the new coordinates, a new name is appended.
		/// </summary>
		internal static void Merge(List<EFB_Point> points, List<EFB_Point> file_points)
		{
			foreach (EFB_Point p in file_points)
			{
				// Names match by exact, case-sensitive comparison, and a match is replaced at its
				// own index so the order is kept: merging B, C into A, B gives A, the new B, C.
				int i = points.FindIndex(q => q.Name == p.Name);
				if (i < 0) points.Add(p); else points[i] = p;
			}
		}

		#endregion
		#region LandXML

		/// <summary>
		/// Writes one CgPoints with a CgPoint a point, its text "northing easting elevation" (Y X Z).
		/// </summary>
		internal void WriteLandXML(string path)
		{
			DateTime now = DateTime.Now;
			new XDocument(new XElement(LandXML + "LandXML",
				new XAttribute("version", "1.2"),
				new XAttribute("date", now.ToString("yyyy-MM-dd")),
				new XAttribute("time", now.ToString("HH:mm:ss")),
				new XElement(LandXML + "CgPoints",
					ControlPoints.Select(p => new XElement(LandXML + "CgPoint", new XAttribute("name", p.Name), new XAttribute("pntSurv", "control"), CgPointText(p))),
					Points.Select(p => new XElement(LandXML + "CgPoint", new XAttribute("name", p.Name), CgPointText(p)))))).Save(path);
		}

		static string CgPointText(EFB_Point p)
		{
			// Y comes before X: a point with X 1, Y 2, Z 3 is written "2 1 3".
			return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", p.Y, p.X, p.Z);
		}

		/// <summary>
		/// Every CgPoint of the file replaces the control points (pntSurv control) and the points.
		/// </summary>
		internal void ReadLandXML(string path)
		{
			EFB_Project project = new EFB_Project();
			foreach (XElement e in XDocument.Load(path).Descendants(LandXML + "CgPoint"))
			{
				string[] f = e.Value.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				// A missing name attribute gives a null Name, and fewer than three values throw.
				EFB_Point p = new EFB_Point { Name = (string)e.Attribute("name"), Y = Number(f[0]), X = Number(f[1]), Z = Number(f[2]) };
				((string)e.Attribute("pntSurv") == "control" ? project.ControlPoints : project.Points).Add(p);
			}
			// The lists are replaced only after every CgPoint has parsed, so a failing file leaves
			// both lists as they were; Chains are never touched.
			ControlPoints = project.ControlPoints;
			Points = project.Points;
		}

		#endregion
	}
}
