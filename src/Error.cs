/*
 * Plain holder for an error's type, code, name and text, with no behavior.
 */
using System;

namespace Ralvelix.Auto.Contract
{
    public  class Error
    {
        public string Type{get;set;}
        public string ErrorCode { get; set; }
        public string Name { get; set; }
        public string ErrorText { get; set; }
    }
}
