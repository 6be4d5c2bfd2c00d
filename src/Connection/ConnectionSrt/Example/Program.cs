/*
 * Console entry point whose last argument is the key name: exactly six arguments save the
 * connection first, then the stored connection and parameters are printed.
 */
using System;
using ConnectionSrt;

namespace Example
{
    class Program
    {
        /// <summary>
        /// 给出六个参数时保存连接，然后按最后一个参数读取连接和参数
        /// </summary>
        static void Main(string[] args)
        {
            string keyName = args[args.Length - 1];
            if (args.Length == 6)
                Operation.Generate(args[0], args[1], args[2], args[3], args[4], keyName);

            Console.WriteLine(Operation.CallConnection(keyName));
            Console.WriteLine(Operation.CallParameters(keyName));
        }
    }
}
