using System.Xml;
using AddInAphabA;
using Xunit;

public class AphabAnalysisTests
{
	// Q4 and Q10 are EC items, Q1 a reversed BN item; A1 is unaided, A2 aided. Q3.A1.Z has no
	// answer letter A-G and is skipped.
	const string Record =
		"<Questionnaire><UserInput><Questions>" +
		"<Question Id='Q1'><Answers><Answer Id=\"Q1.A1.B\" Value=\"1\"/></Answers></Question>" +
		"<Question Id='Q3'><Answers><Answer Id=\"Q3.A1.Z\" Value=\"1\"/></Answers></Question>" +
		"<Question Id='Q4'><Answers><Answer Id=\"Q4.A1.A\" Value=\"1\"/><Answer Id=\"Q4.A2.E\" Value=\"1\"/></Answers></Question>" +
		"<Question Id='Q10'><Answers><Answer Id=\"Q10.A1.C\" Value=\"1\"/><Answer Id=\"Q10.A2.G\" Value=\"1\"/></Answers></Question>" +
		"</Questions></UserInput></Questionnaire>";

	[Fact]
	public void AnalysisScoresSubscalesAgainstNormsAndWritesXml()
	{
		AphabAnalyzer analyzer = new AphabAnalyzer();
		analyzer.XmlData = Record;
		analyzer.Analyze();

		double[] unaided = analyzer.GetScores(false);
		double[] aided = analyzer.GetScores(true);
		Assert.Equal(87, unaided[0], 6);      // EC: (.99 + .75) / 2
		Assert.Equal(0, unaided[1], 6);       // RV: no answers (the malformed Q3 is skipped)
		Assert.Equal(12, unaided[2], 6);      // BN: reversed B weighs like F
		Assert.Equal(13, aided[0], 6);        // EC: (.25 + .01) / 2
		Assert.Equal(74, analyzer.GetBenefit()[0], 6);
		Assert.Equal(new double[] { 2, 0, 0, 0 }, analyzer.GetNumberOfItems());

		// WDRC unaided EC: 87 lies between 83 (80th) and 99 (95th).
		Assert.Equal(83.75, analyzer.GetNormativePercentiles(AphabAnalyzer.Norm.WDRC, false)[0], 6);

		XmlDocument xml = new XmlDocument();
		xml.LoadXml(analyzer.GetAnalysisXml());
		XmlElement graph = (XmlElement)xml.SelectSingleNode("/AphabData/Unaided_HearingAid1/Graph");
		Assert.Equal(87, double.Parse(graph.GetAttribute("EC"), System.Globalization.CultureInfo.InvariantCulture), 6);
		Assert.False(graph.HasAttribute("RV"));
		Assert.Equal("74", ((XmlElement)xml.SelectSingleNode("/AphabData/Benefit_Difference/Graph")).GetAttribute("EC").Substring(0, 2));
	}
}
