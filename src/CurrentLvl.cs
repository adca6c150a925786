/// <summary>
/// Static level numbers that outlive scene loads, shared by every script.
/// </summary>
public class CurrentLvl {

    public static int mylvl;
    public static int level;
}
