using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// The hints of one puzzle, read from Resources/HintData.xml. Steps are zero-based.
/// </summary>
public class HintMessageInfo {

	[XmlAttribute("PuzzleID")]
	public int puzzleID;

	[XmlAttribute("PuzzleDescriptionID")]
	public string puzzleDescriptionID;

	[XmlElement("HintMessage")]
	public List<HintMessage> HintList = new List<HintMessage>();

	/// <summary>
	/// Null for a step outside the list.
	/// </summary>
	public HintMessage GetHintMessage(int step)
	{
		if (step < 0 || step >= HintList.Count)
			return null;
		return HintList[step];
	}
}
