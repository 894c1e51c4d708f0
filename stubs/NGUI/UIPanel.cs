// Stand-in for NGUI's UIPanel and UIScrollView: the scripts only show and hide their objects.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
}

public class UIScrollView : MonoBehaviour
{
}
