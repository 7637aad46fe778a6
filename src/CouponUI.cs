using UnityEngine;

/// <summary>
/// Coupon window, a copy of OptionUI.CouponUIPrefab: OK sends the typed code to the server, whose
/// reply shows in a message box (UserResponseController.ResponseCouponSend).
/// </summary>
public class CouponUI : UiBase
{
	public UIInput m_Input;

	public void OnOK()
	{
		UserRequestController.GetInstance().CouponSend(m_Input.value);
	}

	public void OnClose()
	{
		Destroy(gameObject);
	}
}
