// Stand-in for the Behave runtime's IAgent (Behave.Runtime): what a Tree hands its ticks to, as the
// game's agents (CBaseAIBrain and the generated blueprints) implement it.
namespace Behave.Runtime
{
    public interface IAgent
    {
        BehaveResult Tick(Tree sender, bool init);
        void Reset(Tree sender);
        int SelectTopPriority(Tree sender, params int[] IDs);
    }
}
