/// <summary>
/// A MonoBehaviour whose Start, Update and Dislpay methods are all empty.
/// </summary>
[System.Serializable]
public class About : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Dislpay()
	{
	}
}
