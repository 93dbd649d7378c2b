/*
 * Names the value kinds a variable may hold; every kind but None has its own bit.
 */
namespace Sydano.Communication.Robot
{
  public enum FRCVarValueType
  {
    None = 0,
    Boolean = 1,
    Integer = 2,
    Float = 4,
    String = 8
  }
}
