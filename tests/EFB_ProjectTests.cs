/*
 * Checks the text parser's error messages and the LandXML coordinate order, using a temporary file
 * that each test instance deletes when disposed.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using _Common.Survey.PELTELIN;
using Xunit;

namespace EFB.Tests
{
	public class EFB_ProjectTests : IDisposable
	{
		readonly string path = Path.GetTempFileName();

		public void Dispose()
		{
			File.Delete(path);
		}

		[Fact]
		public void BadLines_ThrowFormatExceptionNamingTheirNumber()
		{
			File.WriteAllLines(path, new[] { "", "A B 1 2 3" });
			Assert.Contains("line 2", Assert.Throws<FormatException>(() => EFB_Project.Load(path, "[OBS]")).Message);
			File.WriteAllLines(path, new[] { "[CTL]", "A 1 2 3", "B 1 two 3" });
			Assert.Contains("line 3", Assert.Throws<FormatException>(() => EFB_Project.Load(path)).Message);
		}

		[Fact]
		public void LandXML_CoordinatesAreNorthingEastingElevation()
		{
			EFB_Project project = new EFB_Project();
			project.ControlPoints.Add(new EFB_Point { Name = "A", X = 1, Y = 2, Z = 3 });
			project.Points.Add(new EFB_Point { Name = "p", X = 4, Y = 5, Z = 6 });
			project.WriteLandXML(path);
			XElement[] cgpoints = XDocument.Load(path).Descendants(XName.Get("CgPoint", "http://www.landxml.org/schema/LandXML-1.2")).ToArray();
			Assert.Equal(new[] { "2 1 3", "5 4 6" }, cgpoints.Select(e => e.Value));
			Assert.Equal(new[] { "control", null }, cgpoints.Select(e => (string)e.Attribute("pntSurv")));

			// Reading back must swap the values again, restoring X 1, Y 2 and Z 3.
			EFB_Project read = new EFB_Project();
			read.ReadLandXML(path);
			Assert.Equal("A 1 2 3", read.ControlPoints.Single().ToString());
			Assert.Equal("p 4 5 6", read.Points.Single().ToString());
		}
	}
}
