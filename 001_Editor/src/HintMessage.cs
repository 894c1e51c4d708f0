using System.Xml.Serialization;

/// <summary>
/// One hint step of a puzzle, read from Resources/HintData.xml: its text key, its price in coins and
/// the hint points it adds.
/// </summary>
public class HintMessage {

	[XmlAttribute("HintMessageID")]
	public string HintMessageID;

	[XmlAttribute("BuyCoinCost")]
	public int BuyCoinCost;

	[XmlAttribute("AddHintPoint")]
	public int AddHintPoint;

	public int GetBuyCoinCost()
	{
		return BuyCoinCost;
	}
}
