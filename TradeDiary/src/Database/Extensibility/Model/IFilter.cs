/*
 * Named filter whose Type is an int and whose Value is a raw byte payload.
 */
using System;

namespace TradeDiary.Database.Extensibility.Model
{
    public interface IFilter : IEntityBase
    {
        string Name { get; set; }

        int Type { get; set; }

        byte[] Value { get; set; }
    }
}
