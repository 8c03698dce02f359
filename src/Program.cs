/*
 * Connects to the management group named by the MSServer setting, finds the agent-managed computer
 * whose Name equals the first argument, and deletes it only when exactly one matches.
 */
using System;
using Microsoft.EnterpriseManagement;
using Microsoft.EnterpriseManagement.Administration;
using System.Configuration;

namespace DeleteAgent {
    class Program {
        static void Main(string[] args) {
            var managementGroup = new ManagementGroup(ConfigurationManager.AppSettings["MSServer"]);

            var hostname = args[0];

            var admin = managementGroup.Administration;

            // Doubling single quotes turns o'brien into Name = 'o''brien', keeping the literal
            // closed.
            var expression = "Name = '" + hostname.Replace("'", "''") + "'";

            var criteria = new AgentManagedComputerCriteria(expression);
            var computers = admin.GetAgentManagedComputers(criteria);

            // Zero or several matches throw before deleting, so nothing is removed.
            if (computers.Count != 1) throw new InvalidOperationException("Error! Expected one managed computer with: " + expression);

            admin.DeleteAgentManagedComputers(computers);

        }
    }
}
