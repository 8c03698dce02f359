// Stand-in for the Operations Manager SDK and its server: the group of server X keeps its
// agent-managed computers, one name a line, in the file X.agents in the working folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.EnterpriseManagement.Administration;

namespace Microsoft.EnterpriseManagement {
    public class ManagementGroup(string server) {
        public ManagementGroupAdministration Administration = new(server + ".agents");
    }
}

namespace Microsoft.EnterpriseManagement.Administration {
    public class AgentManagedComputerCriteria(string expression) {
        // Only Name = 'value' is read, quotes in value doubled; any other text matches nothing.
        public string Name = Regex.IsMatch(expression, "^Name = '([^']|'')*'$") ? expression[8..^1].Replace("''", "'") : null;
    }

    public class ManagementGroupAdministration(string file) {
        public List<string> GetAgentManagedComputers(AgentManagedComputerCriteria criteria) {
            return File.ReadAllLines(file).Where(line => line == criteria.Name).ToList();
        }

        public void DeleteAgentManagedComputers(List<string> computers) {
            File.WriteAllLines(file, File.ReadAllLines(file).Where(line => !computers.Contains(line)));
        }
    }
}
