/*
 * Parses a space-separated string of integers into a list and skips the empty pieces that repeated
 * spaces leave, so "01 05  12" yields {1,5,12}.
 */
using System;
using System.Collections.Generic;
namespace SSQWinner
{
    class MathStr
    {
        public List<int> MathStrToList(string str)
        {
            List<int> _number = new List<int>();
            string[] _currentNumber = str.Split(' ');
            for (int i = 0; i < _currentNumber.Length; i++)
            {
                if (_currentNumber[i] != null && _currentNumber[i] != "")
                {
                    _number.Add(int.Parse(_currentNumber[i]));
                }
            }
            return _number;
        }
    }
}
