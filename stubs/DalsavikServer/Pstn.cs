// Stand-in for the Dalsavik server: PSTN dial-in numbers, read from pstn.txt beside the program. The
// countries come first (level 1), then the cities of one (level 2), each with its number. Asking for a
// city's own node takes it as the user's choice: its number is the one given in the user's conferences.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Server
{
    internal sealed partial class Server
    {
        /// <summary>The countries, each with its cities.</summary>
        private readonly List<KeyValuePair<Node, List<Node>>> m_dialIns = new List<KeyValuePair<Node, List<Node>>>();
        private readonly Dictionary<Guid, Node> m_chosenDialIns = new Dictionary<Guid, Node>();

        private void RegisterPstn()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pstn.txt");
            foreach (string[] fields in File.ReadAllLines(file).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(l => l.Split(';')))
            {
                KeyValuePair<Node, List<Node>> country = m_dialIns.FirstOrDefault(p => p.Key.NodeCode == fields[0]);
                if (country.Key == null)
                {
                    country = new KeyValuePair<Node, List<Node>>(Node.CreateBuilder().SetNodeId(NodeId(fields[0])).SetNodeValue(fields[1])
                        .SetNodeCode(fields[0]).SetNodeLevel(1).SetNodeType("Country").SetIsLeaf(false).Build(), new List<Node>());
                    m_dialIns.Add(country);
                }
                country.Value.Add(Node.CreateBuilder().SetNodeId(NodeId(fields[0] + ";" + fields[2])).SetNodeValue(fields[2]).SetNodeCode(fields[0])
                    .SetNodeLevel(2).SetNodeType("City").SetIsLeaf(true).SetE164PhoneNumber(fields[3]).SetFormattedPhoneNumber(fields[4]).Build());
            }

            On(DalsavikRequest.SearchPstnPhoneNumberRequest, DalsavikResponse.PstnPhoneNumberFoundResponse, (c, r) =>
            {
                PstnPhoneNumberFoundResponse.Builder found = PstnPhoneNumberFoundResponse.CreateBuilder();
                if (r.NodeId.IsEmpty || ToGuid(r.NodeId) == Guid.Empty)
                {
                    return found.SetNodeTypeName("Country").AddRangeNodes(m_dialIns.Select(p => p.Key)).Build();
                }
                KeyValuePair<Node, List<Node>> country = m_dialIns.FirstOrDefault(p => p.Key.NodeId.Equals(r.NodeId));
                if (country.Key != null)
                {
                    return found.SetNodeTypeName("City").AddRangeNodes(country.Value).Build();
                }
                Node city = m_dialIns.SelectMany(p => p.Value).FirstOrDefault(n => n.NodeId.Equals(r.NodeId));
                if (city == null)
                {
                    throw NotFound("no dial-in node " + ToGuid(r.NodeId));
                }
                m_chosenDialIns[c.User.Id] = city;
                return found.SetNodeTypeName("City").Build();
            });
        }

        /// <summary>The number the user's conferences give for dialling in: its choice, else the first.</summary>
        private Node DialInOf(Account user)
        {
            Node chosen;
            return m_chosenDialIns.TryGetValue(user.Id, out chosen) ? chosen : m_dialIns.SelectMany(p => p.Value).FirstOrDefault();
        }

        /// <summary>A node's id, the same at each start.</summary>
        private static Google.ProtocolBuffers.ByteString NodeId(string key)
        {
            using (MD5 md5 = MD5.Create())
            {
                return Google.ProtocolBuffers.ByteString.CopyFrom(md5.ComputeHash(Encoding.UTF8.GetBytes(key)));
            }
        }
    }
}
