/// <summary>
/// A config row pairing a dan with a motorboat id, used for generated leaderboard players.
/// </summary>
public class use_motor : BaseConfDataClass
{
    public int dan;
    public int motor;
}
