/*
 * Produces random integers and strings without a lock on each call, because every thread gets its
 * own Random. That Random is seeded once from a shared static generator under a lock. For strings,
 * the character pools for each RandomType flag combination are built on first use and cached in a
 * static dictionary. All generator and cache state is static, so every instance draws from the
 * same per-thread generators.
 */
using System;
using System.Text;



namespace System
{

 //============================================================================



 public class RandomThreadSafe
 {

 //------------------------------------------------------------

 public RandomThreadSafe()
 {
  // Seeds the shared generator from a fresh Guid's hash rather than from the clock.
  _global = new Random(Guid.NewGuid().GetHashCode());
 }

 public RandomThreadSafe(int Seed)
 {
  // The seed replaces the shared static generator for every instance. A thread that already holds
  // its own generator keeps it. Only the calling thread's generator is cleared, so that thread
  // reseeds from the new shared one on its next draw.
  _global = new Random(Seed);
  _local_impl = null;
 }

 //------------------------------------------------------------

 private static Random _local
 {
  get
  {
   if (_local_impl == null)
   {
    int seed;

    // The lock is needed because Random is not thread-safe and several threads may seed at the
    // same time.
    lock (_global) { seed = _global.Next(); }

    _local_impl = new Random(seed);
   }

   return _local_impl;
  }
 }

 //------------------------------------------------------------

 public int NextInt()
 {
  return _local.Next();
 }

 public int NextInt(int maxValue)
 {
  return _local.Next(maxValue);
 }

 public int NextInt(int minValue, int maxValue)
 {
  return _local.Next(minValue, maxValue);
 }

 // ----------------------------------- STRING ------------------------------------ //

 private static string GetDataFor(RandomType rtype)
 {
  string data;

  // A cache hit returns without locking. A miss locks and checks again, so two threads cannot both
  // Add the same key, which Add would reject.
  if (!dataCache.TryGetValue(rtype, out data))
  {
   lock (dataCache) // no need for 'ReadWriteLock'
   {
    if (!dataCache.TryGetValue(rtype, out data))
    {
     if (rtype.HasFlag(RandomType.Digits))
     {
      // Pools are appended in the order digits, lowercase, uppercase. data starts as null, and
      // appending to null yields just the added text. With none of these three flags set, null is
      // cached and returned.
      data += dataDigits;
     }
     if (rtype.HasFlag(RandomType.LettersEngSmall))
     {
      data += dataLettersEngSmall;
     }
     if (rtype.HasFlag(RandomType.LettersEngBig))
     {
      data += dataLettersEngBig;
     }

     dataCache.Add(rtype, data);
    }
   }
  }

  return data;
 }

 //------------------------------------------------------------

 public string NextString(int length)
 {
  return NextString(length, RandomType.All);
 }

 public string NextString(int length, RandomType rtype)
 {
  string data = GetDataFor(rtype);

  var res = new StringBuilder(length);

  for (int i = 0; i < length; ++i)
  {
   // The upper bound of Next is exclusive, so an index always falls inside the pool. For example,
   // Digits alone gives a 10-character pool and indices 0 to 9.
   char c = data[_local.Next(0, data.Length)];
   res.Append(c);
  }

  return res.ToString();
 }


 ////////////////////////////////////////////////////////                   


 private static Random _global = null;

 [ThreadStatic]
 private static Random _local_impl = null;

 private static readonly string dataDigits          = "0123456789";
 private static readonly string dataLettersEngSmall = "abcdefghijklmnopqrstuvwxyz";
 private static readonly string dataLettersEngBig   = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

 private static System.Collections.Generic.Dictionary<RandomType, string> dataCache = new System.Collections.Generic.Dictionary<RandomType, string>();

 }


 //============================================================================


}
