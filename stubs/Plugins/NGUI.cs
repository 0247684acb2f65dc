// Stand-in for the NGUI widgets src/ touches (the host sends OnClick/OnPress as NGUI's camera would).
using UnityEngine;

public class UISprite : MonoBehaviour { public Color color = Color.white; }

public class UISlider : MonoBehaviour { public float sliderValue; }

public class UILabel : MonoBehaviour { public string text; }
