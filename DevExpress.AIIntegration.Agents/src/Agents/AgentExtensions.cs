/*
 * Exposes an agent as a chat response provider by wrapping it, with optional session and run
 * options, in AgentResponseProvider.
 */
using DevExpress.AIIntegration.Chat;
using Microsoft.Agents.AI;

namespace DevExpress.AIIntegration.Agents {
    public static class AgentExtensions {
        public static IChatResponseProvider AsIChatResponseProvider(this AIAgent aiAgent, AgentSession? agentSession = null, AgentRunOptions? agentRunOptions = null)
            => new AgentResponseProvider(aiAgent, agentSession, agentRunOptions);
    }
}
