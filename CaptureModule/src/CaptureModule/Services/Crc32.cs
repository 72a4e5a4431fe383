/*
 * Keeps an all-ones 32-bit seed and one static shared table of unsigned values.
 */
namespace CaptureModule.Services
{
  public class Crc32
  {
    const uint DefaultSeed = 0xFFFFFFFF;
    static readonly uint[] Table;
  }
}
