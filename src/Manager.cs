/// <summary>
/// Empty MonoBehaviour base that GameManager derives from.
/// </summary>
public class Manager : UnityEngine.MonoBehaviour
{
}
