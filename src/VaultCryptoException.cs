/*
 * Exception type that adds nothing to Exception; its three constructors pass the message and inner
 * exception to the base.
 */
using System;

namespace VaultLib
{
  public class VaultCryptoException : Exception
  {
    public VaultCryptoException() : base()
    { }

    public VaultCryptoException(string strMsg) : base(strMsg)
    { }

    public VaultCryptoException(string strMsg, Exception exInner) :
      base(strMsg, exInner)
    { }
  }
}
