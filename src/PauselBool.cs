/// <summary>
/// One static flag shared across scenes; restarting a level clears it.
/// </summary>
public class PauselBool {

    public static bool checkbool;
}
