/*
 * Identifies a named view and the list of shape rules it holds.
 */
using System;
using System.Collections.Generic;

namespace Renrabex.Core.Domain
{
    public class ViewConfiguration
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public List<ShapeConfiguration> ShapeConfigurations { get; set; }
    }
}
