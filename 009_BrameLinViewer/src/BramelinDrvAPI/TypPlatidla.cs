/*
 * Five values, P1 to P5, numbered from 1, so the default zero matches no member.
 */
namespace BramelinDrvAPI
{
  public enum TypPlatidla
  {
    P1 = 1,
    P2 = 2,
    P3 = 3,
    P4 = 4,
    P5 = 5
  }
}
