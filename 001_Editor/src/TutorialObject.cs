/*
 * Holds one tutorial's ID, title and node list, mapped for XML under the root element
 * HintMessageCollection.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

[XmlRoot("HintMessageCollection")]
public class TutorialObject {
	
	[XmlAttribute("TutorialObjectID")]
	public Int32 TutorialObjectID;
	
	[XmlAttribute("TutorialTitle")]
	public String TutorialTitle;
	
	[XmlElement("TutorialNode")]
	public List<TutorialNode> TutorialNodeList;
}
