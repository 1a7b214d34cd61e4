/*
 * Starts a one-client server on port 25002 and registers it with the master server under
 * GrandRaceSimulator, using the name and comment last submitted from two input fields.
 */
using System;
using UnityEngine;

[Serializable]
public class CreateMasterServer : MonoBehaviour
{
	public string gameName;
	
	public string gameComment;
	
	public UIInput uIInputName;
	
	public UIInput uIInputComments;

	public virtual void OnClick()
	{
		// NAT punchthrough is used only when the machine has no public address.
		Network.InitializeServer(1, 25002, !Network.HavePublicAddress());
		MasterServer.RegisterHost("GrandRaceSimulator", gameName, gameComment);
	}
	
	public virtual void OnSubmitName()
	{
		gameName = uIInputName.text;
	}
	
	public virtual void OnSubmitComments()
	{
		gameComment = uIInputComments.text;
	}
	
	public virtual void Main()
	{
		uIInputName = (UIInput)GameObject.Find("InputGameName").GetComponent(typeof(UIInput));
		uIInputComments = (UIInput)GameObject.Find("InputGameComments").GetComponent(typeof(UIInput));
	}
}
