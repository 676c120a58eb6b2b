// Stand-in for the Standard Assets first-person controller.
namespace UnityStandardAssets.Characters.FirstPerson;

public class FirstPersonController : UnityEngine.MonoBehaviour
{
    public float m_GravityMultiplier;
}
