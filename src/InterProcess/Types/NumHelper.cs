namespace InterProcess.Types {
  /*!
 * \class NumHelper
 * \brief Helper class that has - 
 * * Max and min values that can be round-tripped to JavaScript thru JSON format without losing precision.
 */
  public  class NumHelper {

/*! Returns the maximum signed value that can be round-tripped to JavaScript thru JSON format without losing precision. */
    static public long int52Max() {
      // 1 << 53 gives 9007199254740992, the largest magnitude at which a double still holds every
      // integer exactly.
      return 1L << 53;
    }

    /*! Returns the minimum signed value that can be round-tripped to JavaScript thru JSON format without losing precision. */
    static public long int52Min() {
      // The range is symmetric: -9007199254740992.
      return -int52Max();
    }

    static public ulong uint52Max() {
      // The same 2^53 value, just unsigned.
      return (ulong) int52Max();
    }

    static public ulong uint52Min() {
      return 0;
    }
  };


}
