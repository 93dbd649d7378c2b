/*
 * Gives the two directions an access to a robot variable can take: read or write.
 */
namespace Sydano.Communication.Robot
{
  public enum FRCVarOperation
  {
    Read,
    Write
  }
}
