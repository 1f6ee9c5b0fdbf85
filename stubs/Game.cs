// Stand-in for the game (GTFO): the respawn sack and its sound player.
namespace Player
{
    public class PlayerAgent;
}

public class CellSoundPlayer
{
    public bool IsPlaying;

    public void Recycle()
    {
        IsPlaying = false;
    }
}

public class EnemyRespawnerVisual
{
    public CellSoundPlayer m_sound = new();

    public void Start()
    {
        m_sound.IsPlaying = true;
    }
}
