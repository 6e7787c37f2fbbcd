/// <summary>
/// A config row pairing a dan with a role id, used for generated leaderboard players.
/// </summary>
public class use_role : BaseConfDataClass
{
    public int dan;
    public int role;
}
