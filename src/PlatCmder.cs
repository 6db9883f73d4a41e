/// <summary>
/// PlatCmder
/// </summary>
public class PlatCmder
{
	public PlatCmder()
	{

	}
}
