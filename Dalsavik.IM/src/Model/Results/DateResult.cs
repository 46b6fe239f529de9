/*
 * Response carrying one DateTime; the parameterless constructor leaves Date at its default,
 * DateTime.MinValue.
 */
using Dalsavik.IM.Engine.Execution;
using System;

namespace Dalsavik.IM.Model.Results
{
    public class DateResult : Response, IResult
    {
        public DateResult()
        {
        }

        public DateResult(DateTime date)
        {
            Date = date;
        }

        public DateTime Date { get; internal set; }
    }
}
