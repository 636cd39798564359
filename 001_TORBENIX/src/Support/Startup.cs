/*
 * Declares an empty internal class with no members or behaviour.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Properties;

namespace Support
{
  internal class Startup { }
}
