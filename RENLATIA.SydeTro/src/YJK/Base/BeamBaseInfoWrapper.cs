/*
 * Wraps one indexed record inside a byte buffer as a RefElementWrapper, built from the buffer, a
 * start position and an index. It exposes five values as they are named, U1, U2 and U4 as integers
 * and U3 and U5 as doubles. It also keeps a public reference to a BeamChildsWrapper collection in
 * _beamchild. BeamBaseInfosWrapper is the collection whose Create method returns these records.
 */
using System;

namespace RENLATIA.YJK.Base
{
    class BeamBaseInfoWrapper : RefElementWrapper
    {
        public BeamChildsWrapper _beamchild;
        public override int Size
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
       
        public int U1
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        
        public int U2
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        
        public double U3
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        
        public int U4
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        
        public double U5
        {
            get
            {
                throw new System.ApplicationException();
            }
        }


        public BeamBaseInfoWrapper(byte[] data, int nStartPos, int nIndex)
            : base(data, nStartPos, nIndex)
        {
            throw new System.ApplicationException();
        }
        public override string ToString()
        {

            throw new System.ApplicationException();
        }
    }
}
