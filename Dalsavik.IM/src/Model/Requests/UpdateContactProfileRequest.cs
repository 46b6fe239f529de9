/*
 * One-way request naming a contact by ContactId and carrying the nickname, country, city, company
 * and job title strings to update.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Results;
using System;

namespace Dalsavik.IM.Model.Requests
{
    internal class UpdateContactProfileRequest : OneWayRequest
    {
        public Guid ContactId { get; set; }
        public string NickName { get; set; }
        public string Country { get; set; }
        public string City { get; set; }
        public string Company { get; set; }
        public string JobTitle { get; set; }
    }
}
