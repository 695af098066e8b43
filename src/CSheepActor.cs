/*
 * Base sheep, a grabbable actor whose grabbing can be switched off through CanGrab. In the
 * ARCANE_KINGDOM play-thru, Awake loads a decoration prefab and moves its children onto the sheep.
 * Its command holder is wired to fire the prefab's reload command with the sheep as source.
 * FilterExecute lets composite, damage and design-death commands through and hands everything else
 * to the base filter.
 */
using UnityEngine;

public class CSheepActor : CGrabbableActor 
{
    private bool m_canGrab = true;

    private static string s_ammoDecoration = "AmmoSheepDecoration";

    protected override void Awake()
	{
		base.Awake ();

        if((EPlayThru)CMatchController.GetInstance().PlayThru == EPlayThru.ARCANE_KINGDOM)
        {
            GameObject ammoDecoration = (GameObject)Resources.Load(s_ammoDecoration);
            DecorateSheep(ammoDecoration);
        }
	}

    private void DecorateSheep(GameObject decorator)
    {
        // The decoration is instantiated only as a carrier; its children are moved across and the
        // empty root is destroyed.
        GameObject currentDecoration = (GameObject)Instantiate(decorator);
        CReloadSheepTurretCmdUnity reloadCommand = currentDecoration.GetComponentInChildren<CReloadSheepTurretCmdUnity>();
        CActor actor = GetComponent<CActor>();
        CCommandHolder decorationCommandHolder = currentDecoration.GetComponentInChildren<CCommandHolder>();
        
        decorationCommandHolder.SetCommand(reloadCommand.gameObject);

        if(actor != null)
        {
            decorationCommandHolder.SetCommandSource(actor);
        }
        // Always takes child 0, because reparenting removes that child from the decoration and the
        // next one moves up to index 0.
        while(currentDecoration.transform.GetChildCount() > 0)
        {
            Transform child = currentDecoration.transform.GetChild(0);
            child.parent = transform;
            child.localPosition = Vector3.zero;
            child.localRotation = Quaternion.identity;
        }
        Destroy(currentDecoration);
    }

	protected override bool CanInteract (CActor ha)
	{
        return m_canGrab && base.CanInteract(ha);
	}

	public override EExecuteReturn FilterExecute( CBaseCmd command )
	{
        if(command as ICompositeCmd != null)
            return EExecuteReturn.CONTINUE;
        if(command as CDamageCmd != null)
            return EExecuteReturn.CONTINUE;
        // A command from a cup actor destroys the sheep, but checking continues, so the command is
        // still filtered by the checks below.
        if(command.Source as CCupActor != null)
            Destroy(gameObject);
        if(command as CDesignDeathCmd != null)
            return EExecuteReturn.CONTINUE;
		return base.FilterExecute (command);
	}

    public bool CanGrab
    {
        get
        {
            return m_canGrab;
        }
        set
        {
            m_canGrab = value;
        }
    }
}
