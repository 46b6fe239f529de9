/*
 * Response carrying a list of PhoneNode records and a PhoneType string. Each node holds an id, a
 * name, raw and display phone numbers, a code, a type string, a Level and an IsLeaf flag, with no
 * references between nodes.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Results
{
    public class PstnPhoneNumberResult : Response, IResult
    {
        public List<PhoneNode> Phones { get; set; }
        public string PhoneType { get; set; }
    }

    public class PhoneNode
    {
        public Guid NodeId { get; set; }
        public String Name { get; set; }
        public string PhoneNumber { get; set; }
        public string DisplayPhoneNumber { get; set; }
        public bool IsLeaf { get; set; }
        public string NodeCode { get; set; }
        public int Level { get; set; }
        public string NodeType { get; set; }
    }
}
