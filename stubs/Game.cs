// Plain stand-in for the game's own classes that the plugin patches. The game isn't rebuilt:
// its methods stay empty, and the patches run around them.
using UnityEngine;

public class MinosPrime : MonoBehaviour
{
    public AudioClip[] dropkickVoice;
    public AudioClip[] comboVoice;
    public AudioClip[] boxingVoice;
    public AudioClip[] riderKickVoice;
    public AudioClip[] dropAttackVoice;
    public AudioClip phaseChangeVoice;

    void Start()
    {
    }
}

public class StockMapInfo : MonoBehaviour
{
    void Awake()
    {
    }
}

public class BossHealthBar : MonoBehaviour
{
    public string bossName;

    void Awake()
    {
    }
}

public class SubtitledAudioSource : MonoBehaviour
{
    public class SubtitleDataLine
    {
    }
}
