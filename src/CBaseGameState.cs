using UnityEngine;

/// <summary>
/// Todos os estados de jogo devem derivar dessa classe base.
/// Um estado controla o estado do jogo em momentos específicos de seu ciclo de vida. Um estado pode conter sub estados.
/// Uma subclasse de CBaseGameState tem necesariamente que ter seu Awake implementado, para definir previamente o estado do seu componente para Enabled.
/// Isso é necessário para que outros componentes possam acessar objetos neste componente sem ter que passar por UniToolCriticalGameState e pela FSM.
/// 
/// subclasses que necessitem saber se está no modo de desenvolvimento devem utilizar o metodo da classe base isDebugging(). N chame a versão
/// estática.
/// </summary>
public class CBaseGameState : CCriticalComponent {
    public CBaseGameState() { }

    /// <summary>
    /// Apenas desabilite o componente aqui. Ele deve dar enable antes de dar Start.
    /// </summary>
    private void Awake() {
        // A state starts disabled so its Update does not run; CGameState enables it only when it
        // becomes the current state.
        this.enabled = false;
    }

    /// <summary>
    /// Obtém o estado de debug do Componente
    /// </summary>
    protected bool isDebugging() {
        // Goes through the static CGameState singleton, which must already have run its Start.
        return CGameState.isDebugging();
    }

    /// <summary>
    /// Pede para a máquina de estados mudar o estado atual para o estado do tipo template T.
    /// A máquina de estados deve conter o estado procurado.
    /// </summary>
    /// <typeparam name="T">CBaseGameState subclasse</typeparam>
    /// <returns>Um ponteiro para o novo estado.</returns>
    protected CBaseGameState ChangeState<T>() where T : CBaseGameState {
        // Returns null without changing state if no component of type T exists on the state
        // machine object or its children.
        return CGameState.ChangeState<T>();
    }

    /// <summary>
    /// Pede para a máquina de estados mudar o estado atual para o estado presented por stateName.
    /// A máquina de estados deve conter o estado procurado.
    /// stateName deve ser do tipo CBaseGameState
    /// </summary>
    /// <param name="stateName">Tipo do estado. Ex.: getType().Name</param>
    /// <returns>Um ponteiro para o novo estado.</returns>
    protected CBaseGameState ChangeState(string stateName) {
        // stateName is resolved with Type.GetType, so it must name a type that call can find.
        return CGameState.ChangeState(stateName);
    }

    /// <summary>
    /// Chamada automaticamente quando o estado é acessado. Nesse primeiro momento o estado não está habilitado para Update.
    /// Nessa função deve-se carregar os assets primários relativos ao estado.
    /// Não se esqueça de chamar base.OnEnterState quando for sobreescrever esse método!
    /// </summary>
    /// <param name="p_oldState">Estado anterior</param>
    public virtual void OnEnterState(CBaseGameState p_oldState) { }

    /// <summary>
    /// Chamada automaticamente antes do estado atual ser fechado.
    /// Algumas opções de uso é para esperar uma animação terminar, destruir gameObjects, etc...
    /// NÃO SE ESQUEÇA DE CHAMAR base.OnExitState CASO ESTEJA SOBREESCREVENDO ESSE MÉTODO.
    /// </summary>
    /// <param name="p_nextState">Próximo estado a ser aberto</param>
    public virtual void OnExitState(CBaseGameState p_nextState) { }



    /// <summary>
    /// Subscribes this state to the first CWidget in the instance or its children; a prefab without
    /// one is only logged and still returned.
    /// </summary>
    protected GameObject LoadGUIPrefab(GameObject p_go) {
        GameObject instance = (GameObject)Instantiate(p_go);

        CWidget widget = instance.GetComponentInChildren<CWidget>();
        if (widget != null) {
            widget.AddEventListener(this);
        } else {
            UnityEngine.Debug.Log(instance.name + " sem widget");
        }

        return instance;
    }
}
