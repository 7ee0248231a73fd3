/*
 * Holds one dialogue text with a pre and an after FukidashiEventType; the one-argument constructor
 * sets both to Nothing, the same as the field defaults.
 */
using UnityEngine;

public class Page {


    public Page(string stringText, FukidashiEventType PreFukidashiEventType, FukidashiEventType AfterFukidashiEventType)
    {
        this.text = stringText;
        this.PreEType = PreFukidashiEventType;
        this.AfterEType = AfterFukidashiEventType;
    }

    public Page(string stringText)
    {
        this.text = stringText;
        this.PreEType = FukidashiEventType.Nothing;
        this.AfterEType = FukidashiEventType.Nothing;
    }

    public string text = string.Empty;
    public FukidashiEventType PreEType = FukidashiEventType.Nothing;
    public FukidashiEventType AfterEType = FukidashiEventType.Nothing;
}
