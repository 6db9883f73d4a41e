using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Sensitive-word filter: a trie (the automaton) over the word list in
/// Resources/SensitiveWords.txt, one word a line. Matching ignores letter case.
/// </summary>
public static class DFA
{
    private class Node
    {
        public readonly Dictionary<char, Node> Next = new Dictionary<char, Node>();
        public bool IsEnd;
    }

    private static Node _root;

    /// <summary>
    /// The text with every sensitive word replaced by '*', one per character; the longest word
    /// found at a position wins.
    /// </summary>
    public static string FilterWords(string text, out bool hasSensitiveWords)
    {
        Node root = GetRoot();
        hasSensitiveWords = false;
        string lower = text.ToLowerInvariant();
        StringBuilder result = new StringBuilder(text);
        int i = 0;
        while (i < lower.Length)
        {
            int length = MatchLength(root, lower, i);
            if (length > 0)
            {
                hasSensitiveWords = true;
                for (int j = i; j < i + length; j++)
                {
                    result[j] = '*';
                }
                i += length;
            }
            else
            {
                i++;
            }
        }
        return result.ToString();
    }

    /// <summary>Length of the longest word starting at start, 0 when none does.</summary>
    private static int MatchLength(Node root, string text, int start)
    {
        Node node = root;
        int longest = 0;
        for (int i = start; i < text.Length; i++)
        {
            if (!node.Next.TryGetValue(text[i], out node))
            {
                break;
            }
            if (node.IsEnd)
            {
                longest = i - start + 1;
            }
        }
        return longest;
    }

    private static Node GetRoot()
    {
        if (_root != null)
        {
            return _root;
        }
        _root = new Node();
        TextAsset asset = Resources.Load<TextAsset>("SensitiveWords");
        if (asset == null)
        {
            Logger.LogError("DFA: no SensitiveWords word list");
            return _root;
        }
        foreach (string line in asset.text.Split('\n'))
        {
            string word = line.Trim().ToLowerInvariant();
            if (word.Length == 0)
            {
                continue;
            }
            Node node = _root;
            foreach (char c in word)
            {
                Node next;
                if (!node.Next.TryGetValue(c, out next))
                {
                    next = new Node();
                    node.Next.Add(c, next);
                }
                node = next;
            }
            node.IsEnd = true;
        }
        return _root;
    }
}
