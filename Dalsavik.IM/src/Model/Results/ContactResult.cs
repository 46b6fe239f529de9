/*
 * Response holding an IContact; InternalContact yields null unless it is a concrete Contact.
 */
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Results
{
    public class ContactResult : Response, IResult
    {
        public IContact Contact { get; set; }
        internal Contact InternalContact { get { return Contact as Contact; } }
    }
}
